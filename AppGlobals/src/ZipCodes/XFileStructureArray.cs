/*
 * Maps a table name to its dBASE field layout, built new on every call as an array of four-element
 * rows: field name, type letter, length and decimals. XFileStructureArray trims and upper-cases
 * the name, then a switch picks one fixed list for each table. For MASTER.KSH the list takes five
 * user-defined rows from MasterUdef, and for USER.MERGE it takes five from GLOaPUDEF directly.
 * Those two results therefore depend on what the shared GLOaPUDEF array holds at the moment of the
 * call. A name that matches no case gives an empty array, not an error.
 */
using XSharp;

using static XSharp.Core.Functions;
using static XSharp.RT.Functions;


namespace ZipCodes
{
    public static partial class Functions
    {
        //
        // XFileStructureArray
        //
        /// <summary>
        /// Returns the dBASE structure of the named table, one row a field: name, type, length
        /// and decimals, as DbCreate and XStructureCompare take it. The name is the table's file
        /// name ("MASTER.KSH") or "USER.MERGE" for the mail merge work file. Names not listed
        /// give an empty array, which XGetFieldLen tests with Empty.
        /// </summary>
        public static __Array XFileStructureArray(string cFile)
        {
            // Every branch of the switch assigns aStruct exactly once, the default included, so it
            // is always set before the return. Only the ROPN and USER.MERGE branches change the
            // array after building it: the first swaps one row in place and the second appends
            // rows to the end.
            __Array aStruct;
            // Counts the five user-defined merge fields, 1 to 5. It is unsigned and is cast to int
            // only where it indexes the row of GLOaPUDEF.
            uint nCnt;

            // Callers pass the name in upper case; a path before the name is not expected.
            cFile = Upper(AllTrim(cFile));

            // Every table written through XReplQ and XReplDT carries FQ (abbreviation, one
            // character and seven digits: 11) and FDT (DToS plus Time24: 16); FBRANCH holds the
            // branch number that the BranchOnly filter compares with Str(GLOnBRANCHNO, 3).
            switch (cFile)
            {
                // Program version and build, user settings by position, last branch number.
                case "IVSYSTEM.KSH":
                    // Six fields: 10 + 6 + 100 + 3 + 11 + 16 = 146 characters. dBASE adds one
                    // deletion-flag byte, so each record is 147 bytes. FBRANCHNO is N 3, the same
                    // width as the FBRANCH fields in the other tables, so it holds branch numbers
                    // up to 999.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "FVERSION", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FBUILDNUM", "N", 6, 0 }),
                        new __Array(new __Usual[] { "FUSERVARS", "C", 100, 0 }),
                        new __Array(new __Usual[] { "FBRANCHNO", "N", 3, 0 }),
                        new __Array(new __Usual[] { "FQ", "C", 11, 0 }),
                        new __Array(new __Usual[] { "FDT", "C", 16, 0 })
                    });
                    // C# does not let a non-empty case run into the next one, so each branch ends
                    // in break. Only the bare labels of the O files further down share a single
                    // body.
                    break;

                // Committee (branch) record: F20 fields, treasurer (FT), assistant (FA), candidate (FCAND),
                // related committee (FREL).
                case "IVBRANCH.KSH":
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "F20BRN", "C", 50, 0 }),
                        new __Array(new __Usual[] { "F20NUMBER", "N", 3, 0 }),
                        new __Array(new __Usual[] { "F20ABBRV", "C", 10, 0 }),
                        new __Array(new __Usual[] { "F20STREET", "C", 40, 0 }),
                        new __Array(new __Usual[] { "F20CITY", "C", 20, 0 }),
                        new __Array(new __Usual[] { "F20ST", "C", 2, 0 }),
                        new __Array(new __Usual[] { "F20ZIP", "C", 10, 0 }),
                        new __Array(new __Usual[] { "F20STATE", "C", 2, 0 }),
                        new __Array(new __Usual[] { "F20TEL1", "C", 13, 0 }),
                        new __Array(new __Usual[] { "F20TEL2", "C", 13, 0 }),
                        new __Array(new __Usual[] { "F20FAX", "C", 13, 0 }),
                        new __Array(new __Usual[] { "F20EMAIL", "C", 50, 0 }),
                        new __Array(new __Usual[] { "F20URL", "C", 60, 0 }),
                        new __Array(new __Usual[] { "F20SPONSOR", "C", 50, 0 }),
                        new __Array(new __Usual[] { "F20ESIGPW", "C", 20, 0 }),
                        new __Array(new __Usual[] { "F20CID", "C", 11, 0 }),
                        new __Array(new __Usual[] { "F20FED", "C", 1, 0 }),
                        new __Array(new __Usual[] { "F20VOP", "N", 10, 0 }),
                        new __Array(new __Usual[] { "F20MAIL", "C", 40, 0 }),
                        new __Array(new __Usual[] { "F20MLCITY", "C", 20, 0 }),
                        new __Array(new __Usual[] { "F20MLST", "C", 2, 0 }),
                        new __Array(new __Usual[] { "F20MLZIP", "C", 10, 0 }),
                        new __Array(new __Usual[] { "F20ASSOC", "C", 60, 0 }),
                        new __Array(new __Usual[] { "F20MEMBER", "C", 220, 0 }),
                        new __Array(new __Usual[] { "F20CHK", "C", 10, 0 }),
                        new __Array(new __Usual[] { "F20INT", "C", 10, 0 }),
                        new __Array(new __Usual[] { "F20LOAN", "C", 10, 0 }),
                        new __Array(new __Usual[] { "F20EXP", "C", 10, 0 }),
                        new __Array(new __Usual[] { "F20REV", "C", 10, 0 }),
                        new __Array(new __Usual[] { "F20RX01", "C", 10, 0 }),
                        new __Array(new __Usual[] { "F20RX02", "C", 10, 0 }),
                        new __Array(new __Usual[] { "F20RX03", "C", 10, 0 }),
                        new __Array(new __Usual[] { "F20TAX0", "N", 6, 3 }),
                        new __Array(new __Usual[] { "F20TAX1", "N", 6, 3 }),
                        new __Array(new __Usual[] { "F20TAX2", "N", 6, 3 }),
                        new __Array(new __Usual[] { "F20SHARES", "C", 100, 0 }),
                        new __Array(new __Usual[] { "F20SETUP", "C", 254, 0 }),
                        new __Array(new __Usual[] { "F20MSCDEF", "C", 254, 0 }),
                        new __Array(new __Usual[] { "FTREAS", "C", 60, 0 }),
                        new __Array(new __Usual[] { "FTADDR", "C", 40, 0 }),
                        new __Array(new __Usual[] { "FTCITY", "C", 20, 0 }),
                        new __Array(new __Usual[] { "FTSTATE", "C", 2, 0 }),
                        new __Array(new __Usual[] { "FTZIP", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FTPHONE", "C", 13, 0 }),
                        new __Array(new __Usual[] { "FTEMAIL", "C", 50, 0 }),
                        new __Array(new __Usual[] { "FATREAS", "C", 60, 0 }),
                        new __Array(new __Usual[] { "FAADDR", "C", 40, 0 }),
                        new __Array(new __Usual[] { "FACITY", "C", 20, 0 }),
                        new __Array(new __Usual[] { "FASTATE", "C", 2, 0 }),
                        new __Array(new __Usual[] { "FAZIP", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FAPHONE", "C", 13, 0 }),
                        new __Array(new __Usual[] { "FAEMAIL", "C", 50, 0 }),
                        new __Array(new __Usual[] { "FCANDANO", "N", 7, 0 }),
                        new __Array(new __Usual[] { "FCANDNAME", "C", 60, 0 }),
                        new __Array(new __Usual[] { "FCANDADR1", "C", 40, 0 }),
                        new __Array(new __Usual[] { "FCANDADR2", "C", 34, 0 }),
                        new __Array(new __Usual[] { "FCANDCITY", "C", 20, 0 }),
                        new __Array(new __Usual[] { "FCANDST", "C", 2, 0 }),
                        new __Array(new __Usual[] { "FCANDZIP", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FCANDID", "C", 11, 0 }),
                        new __Array(new __Usual[] { "FOFCCODE", "C", 3, 0 }),
                        new __Array(new __Usual[] { "FOFCDESC", "C", 40, 0 }),
                        new __Array(new __Usual[] { "FJURCODE", "C", 3, 0 }),
                        new __Array(new __Usual[] { "FJURDESC", "C", 40, 0 }),
                        new __Array(new __Usual[] { "FDISTRICT", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FRELCID", "C", 11, 0 }),
                        new __Array(new __Usual[] { "FRELCMTE", "C", 60, 0 }),
                        new __Array(new __Usual[] { "FRELADDR", "C", 40, 0 }),
                        new __Array(new __Usual[] { "FRELCITY", "C", 20, 0 }),
                        new __Array(new __Usual[] { "FRELSTATE", "C", 2, 0 }),
                        new __Array(new __Usual[] { "FRELZIP", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FPRTYCODE", "C", 3, 0 }),
                        new __Array(new __Usual[] { "FBRANCH", "N", 3, 0 }),
                        new __Array(new __Usual[] { "FQ", "C", 11, 0 }),
                        new __Array(new __Usual[] { "FDT", "C", 16, 0 })
                    });
                    // The last rows are FBRANCH, FQ and FDT, which every replicated table below
                    // also ends with. The order of rows is the column order of the created table.
                    break;

                // Running transaction, item, pledge and unique numbers.
                case "IVNUMBER.KSH":
                    // Four counters of N 10 with no decimals, each up to 9,999,999,999. The record
                    // is 40 + 11 + 16 = 67 characters plus the deletion flag, 68 bytes. The
                    // structure holds a single set of counters per row and has no FBRANCH column.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "F70TNO", "N", 10, 0 }),
                        new __Array(new __Usual[] { "F70INO", "N", 10, 0 }),
                        new __Array(new __Usual[] { "F70PLG", "N", 10, 0 }),
                        new __Array(new __Usual[] { "F70UNQ", "N", 10, 0 }),
                        new __Array(new __Usual[] { "FQ", "C", 11, 0 }),
                        new __Array(new __Usual[] { "FDT", "C", 16, 0 })
                    });
                    break;

                // Old and new values of changed codes (F49).
                case "IVOLDNEW.KSH":
                    // The old and new halves mirror each other field for field and width for
                    // width: type 1, code 10, description 40, SSN 20 and amount N 12,2. Either
                    // half can therefore hold the other's value without a width change. N 12,2
                    // keeps 12 - 1 - 2 = 9 integer digits, so the largest amount is
                    // 999,999,999.99.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "F49ACTION", "C", 1, 0 }),
                        new __Array(new __Usual[] { "F49OLDTIP", "C", 1, 0 }),
                        new __Array(new __Usual[] { "F49OLDCOD", "C", 10, 0 }),
                        new __Array(new __Usual[] { "F49OLDDES", "C", 40, 0 }),
                        new __Array(new __Usual[] { "F49OLDSSN", "C", 20, 0 }),
                        new __Array(new __Usual[] { "F49OLDAMT", "N", 12, 2 }),
                        new __Array(new __Usual[] { "F49NEWTIP", "C", 1, 0 }),
                        new __Array(new __Usual[] { "F49NEWCOD", "C", 10, 0 }),
                        new __Array(new __Usual[] { "F49NEWDES", "C", 40, 0 }),
                        new __Array(new __Usual[] { "F49NEWSSN", "C", 20, 0 }),
                        new __Array(new __Usual[] { "F49NEWAMT", "N", 12, 2 }),
                        new __Array(new __Usual[] { "FQ", "C", 11, 0 }),
                        new __Array(new __Usual[] { "FDT", "C", 16, 0 })
                    });
                    // This table carries no FBRANCH, so the branch filter described above has no
                    // column to test here.
                    break;

                // Operators (F43), their e-mail settings (FE) and window position (FWIN).
                case "IVOPERID.KSH":
                    // FESIGN is the only memo field in all these structures. In the dBASE format
                    // its 10 characters hold a block pointer into a separate memo file, not the
                    // text, so the signature's length is not bounded by the 10. The window fields
                    // are N 6 (up to 999,999), FWINMAXED is a one-character flag, and F43USERNO is
                    // N 3, the same width as RPT's FUSER.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "F43USER", "C", 10, 0 }),
                        new __Array(new __Usual[] { "F43NAME", "C", 30, 0 }),
                        new __Array(new __Usual[] { "F43USERNO", "N", 3, 0 }),
                        new __Array(new __Usual[] { "F43PAS", "C", 254, 0 }),
                        new __Array(new __Usual[] { "F43PARAMS", "C", 254, 0 }),
                        new __Array(new __Usual[] { "F43HELP", "C", 254, 0 }),
                        new __Array(new __Usual[] { "F43COLORS", "C", 100, 0 }),
                        new __Array(new __Usual[] { "F43MERGE1", "C", 254, 0 }),
                        new __Array(new __Usual[] { "F43MERGE2", "C", 254, 0 }),
                        new __Array(new __Usual[] { "F43PHEIGHT", "N", 6, 0 }),
                        new __Array(new __Usual[] { "F43PWIDTH", "N", 6, 0 }),
                        new __Array(new __Usual[] { "FWINMAXED", "C", 1, 0 }),
                        new __Array(new __Usual[] { "FWINORIGX", "N", 6, 0 }),
                        new __Array(new __Usual[] { "FWINORIGY", "N", 6, 0 }),
                        new __Array(new __Usual[] { "FWINSIZEX", "N", 6, 0 }),
                        new __Array(new __Usual[] { "FWINSIZEY", "N", 6, 0 }),
                        new __Array(new __Usual[] { "FENAME", "C", 40, 0 }),
                        new __Array(new __Usual[] { "FEFROM", "C", 60, 0 }),
                        new __Array(new __Usual[] { "FEREPLY", "C", 60, 0 }),
                        new __Array(new __Usual[] { "FESMTP", "C", 60, 0 }),
                        new __Array(new __Usual[] { "FEPARAMS", "C", 100, 0 }),
                        new __Array(new __Usual[] { "FESIGN", "M", 10, 0 }),
                        new __Array(new __Usual[] { "FQ", "C", 11, 0 }),
                        new __Array(new __Usual[] { "FDT", "C", 16, 0 })
                    });
                    // Of the character fields, F43PAS, F43PARAMS, F43HELP, F43MERGE1 and F43MERGE2
                    // all sit at 254, the widest character field in classic dBASE. Longer values
                    // need another field, such as the second merge slot next to the first.
                    break;

                // System settings; setting strings are read by position, so they are kept wide. The
                // SYVOTE fields label the master's voting slots: a five-character code, then the caption.
                case "IVSETSYS.KSH":
                    // The lists run in parallel: DFE1 to DFE24, DPQ1 to DPQ24, and SYVOTE plus
                    // SYVOTE1 to SYVOTE23, which makes 24 vote labels in all. Each label is 30
                    // wide, so after the five-character code 25 characters are left for the
                    // caption. FSYSLOCK and FUPDDATE are true D fields of 8, the dBASE YYYYMMDD
                    // form. FLASTEXP is character 16, the width FDT fills with a date-and-time
                    // stamp.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "FLICENSE", "N", 5, 0 }),
                        new __Array(new __Usual[] { "FSYSLOCK", "D", 8, 0 }),
                        new __Array(new __Usual[] { "FSETOPID", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FSETBOARD", "C", 40, 0 }),
                        new __Array(new __Usual[] { "FBACKUP", "C", 254, 0 }),
                        new __Array(new __Usual[] { "FBUILDNUM", "N", 6, 0 }),
                        new __Array(new __Usual[] { "FCURYEAR", "N", 4, 0 }),
                        new __Array(new __Usual[] { "FUPDDATE", "D", 8, 0 }),
                        new __Array(new __Usual[] { "FLASTEXP", "C", 16, 0 }),
                        new __Array(new __Usual[] { "FOWNCNTY", "C", 3, 0 }),
                        new __Array(new __Usual[] { "FCENSUS", "C", 1, 0 }),
                        new __Array(new __Usual[] { "FPACCESS", "C", 254, 0 }),
                        new __Array(new __Usual[] { "FPRECLNT", "C", 254, 0 }),
                        new __Array(new __Usual[] { "FUDFCLNT", "C", 254, 0 }),
                        new __Array(new __Usual[] { "FPPHONES", "C", 100, 0 }),
                        new __Array(new __Usual[] { "FTPHONES", "C", 100, 0 }),
                        new __Array(new __Usual[] { "FCRECODE", "C", 120, 0 }),
                        new __Array(new __Usual[] { "FDEBCODE", "C", 120, 0 }),
                        new __Array(new __Usual[] { "FUDEF1", "C", 30, 0 }),
                        new __Array(new __Usual[] { "FUDEF2", "C", 30, 0 }),
                        new __Array(new __Usual[] { "FUDEF3", "C", 30, 0 }),
                        new __Array(new __Usual[] { "FUDEF4", "C", 30, 0 }),
                        new __Array(new __Usual[] { "FUDEF5", "C", 30, 0 }),
                        new __Array(new __Usual[] { "DFE1", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DFE2", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DFE3", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DFE4", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DFE5", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DFE6", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DFE7", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DFE8", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DFE9", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DFE10", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DFE11", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DFE12", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DFE13", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DFE14", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DFE15", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DFE16", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DFE17", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DFE18", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DFE19", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DFE20", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DFE21", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DFE22", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DFE23", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DFE24", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DPQ1", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DPQ2", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DPQ3", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DPQ4", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DPQ5", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DPQ6", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DPQ7", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DPQ8", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DPQ9", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DPQ10", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DPQ11", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DPQ12", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DPQ13", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DPQ14", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DPQ15", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DPQ16", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DPQ17", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DPQ18", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DPQ19", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DPQ20", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DPQ21", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DPQ22", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DPQ23", "C", 20, 0 }),
                        new __Array(new __Usual[] { "DPQ24", "C", 20, 0 }),
                        new __Array(new __Usual[] { "SYVOTE", "C", 30, 0 }),
                        new __Array(new __Usual[] { "SYVOTE1", "C", 30, 0 }),
                        new __Array(new __Usual[] { "SYVOTE2", "C", 30, 0 }),
                        new __Array(new __Usual[] { "SYVOTE3", "C", 30, 0 }),
                        new __Array(new __Usual[] { "SYVOTE4", "C", 30, 0 }),
                        new __Array(new __Usual[] { "SYVOTE5", "C", 30, 0 }),
                        new __Array(new __Usual[] { "SYVOTE6", "C", 30, 0 }),
                        new __Array(new __Usual[] { "SYVOTE7", "C", 30, 0 }),
                        new __Array(new __Usual[] { "SYVOTE8", "C", 30, 0 }),
                        new __Array(new __Usual[] { "SYVOTE9", "C", 30, 0 }),
                        new __Array(new __Usual[] { "SYVOTE10", "C", 30, 0 }),
                        new __Array(new __Usual[] { "SYVOTE11", "C", 30, 0 }),
                        new __Array(new __Usual[] { "SYVOTE12", "C", 30, 0 }),
                        new __Array(new __Usual[] { "SYVOTE13", "C", 30, 0 }),
                        new __Array(new __Usual[] { "SYVOTE14", "C", 30, 0 }),
                        new __Array(new __Usual[] { "SYVOTE15", "C", 30, 0 }),
                        new __Array(new __Usual[] { "SYVOTE16", "C", 30, 0 }),
                        new __Array(new __Usual[] { "SYVOTE17", "C", 30, 0 }),
                        new __Array(new __Usual[] { "SYVOTE18", "C", 30, 0 }),
                        new __Array(new __Usual[] { "SYVOTE19", "C", 30, 0 }),
                        new __Array(new __Usual[] { "SYVOTE20", "C", 30, 0 }),
                        new __Array(new __Usual[] { "SYVOTE21", "C", 30, 0 }),
                        new __Array(new __Usual[] { "SYVOTE22", "C", 30, 0 }),
                        new __Array(new __Usual[] { "SYVOTE23", "C", 30, 0 }),
                        new __Array(new __Usual[] { "FQ", "C", 11, 0 }),
                        new __Array(new __Usual[] { "FDT", "C", 16, 0 })
                    });
                    // The 24 SYVOTE rows sit just before FQ and FDT. Adding a slot means adding a
                    // row here, since nothing derives the count.
                    break;

                // Batches.
                case "BATCH.KSH":
                    // FBATCH is N 7, the same width as OBATCH in the O files. The record is 7 + 40
                    // + 8 + 3 + 11 + 16 = 85 characters, 86 bytes with the deletion flag. FBDATE
                    // is a D field, so it is stored as YYYYMMDD.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "FBATCH", "N", 7, 0 }),
                        new __Array(new __Usual[] { "FDESC", "C", 40, 0 }),
                        new __Array(new __Usual[] { "FBDATE", "D", 8, 0 }),
                        new __Array(new __Usual[] { "FBRANCH", "N", 3, 0 }),
                        new __Array(new __Usual[] { "FQ", "C", 11, 0 }),
                        new __Array(new __Usual[] { "FDT", "C", 16, 0 })
                    });
                    break;

                // Change log (F18).
                case "CHNG.KSH":
                    // F18ANO is N 7 like the master's FANO, and F18DATA uses the full 254. FLOG is
                    // character 10, the width shared by the master's FLOG, the O files' OLOG and
                    // the work file's TLOG. The table has no FBRANCH column.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "F18ANO", "N", 7, 0 }),
                        new __Array(new __Usual[] { "F18TYPE", "C", 2, 0 }),
                        new __Array(new __Usual[] { "F18DATA", "C", 254, 0 }),
                        new __Array(new __Usual[] { "FLOG", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FQ", "C", 11, 0 }),
                        new __Array(new __Usual[] { "FDT", "C", 16, 0 })
                    });
                    // CHNG, COUNTY, DOC, FECEO, IMPORT, LOC, PCT, SOC and ZIP end in FQ and FDT
                    // but carry no FBRANCH.
                    break;

                // Support codes of all types (FTYPE).
                case "COM.KSH":
                    // One table holds codes of every kind, told apart by FTYPE, and nothing in the
                    // structure keeps the same FCODE from appearing under two FTYPE values. FCHRG
                    // is N 12,2 (up to 999,999,999.99). FSHARE is N 6,2, which keeps 6 - 1 - 2 = 3
                    // integer digits, up to 999.99. FNUMBER is N 7 and FDATE is a D field.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "FTYPE", "C", 1, 0 }),
                        new __Array(new __Usual[] { "FCODE", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FDESC", "C", 40, 0 }),
                        new __Array(new __Usual[] { "FSTYPE", "C", 2, 0 }),
                        new __Array(new __Usual[] { "FATYPE", "C", 2, 0 }),
                        new __Array(new __Usual[] { "FCAT", "C", 5, 0 }),
                        new __Array(new __Usual[] { "FACCT", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FDEP", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FPROG", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FCHRG", "N", 12, 2 }),
                        new __Array(new __Usual[] { "FNUMBER", "N", 7, 0 }),
                        new __Array(new __Usual[] { "FDATE", "D", 8, 0 }),
                        new __Array(new __Usual[] { "FRATIOCD", "C", 2, 0 }),
                        new __Array(new __Usual[] { "FSHARE", "N", 6, 2 }),
                        new __Array(new __Usual[] { "FEXTRA", "C", 40, 0 }),
                        new __Array(new __Usual[] { "FBRANCH", "N", 3, 0 }),
                        new __Array(new __Usual[] { "FQ", "C", 11, 0 }),
                        new __Array(new __Usual[] { "FDT", "C", 16, 0 })
                    });
                    // FCAT at 5 matches OCAT in the O files. FACCT, FDEP and FPROG at 10 match the
                    // account, department and program code widths used in GLA and the O files.
                    break;

                // Counties.
                case "COUNTY.KSH":
                    // FCODE is 3 wide, the same as the master's FCOUNTY, OCOUNTY, TCOUNTY,
                    // SCOUNTY, ZIP's FCOUNTY and IVSETSYS's FOWNCNTY. A county code from here fits
                    // each of them unchanged. The record is 3 + 30 + 5 + 11 + 16 = 65 characters,
                    // 66 bytes.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "FCODE", "C", 3, 0 }),
                        new __Array(new __Usual[] { "FDESC", "C", 30, 0 }),
                        new __Array(new __Usual[] { "FIPS", "C", 5, 0 }),
                        new __Array(new __Usual[] { "FQ", "C", 11, 0 }),
                        new __Array(new __Usual[] { "FDT", "C", 16, 0 })
                    });
                    break;

                // Categories and payment years.
                case "CPG.KSH":
                    // The first three columns repeat COM's layout (type 1, code 10, description
                    // 40). The same type-plus-code pair is how GROUPS names a code.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "FTYPE", "C", 1, 0 }),
                        new __Array(new __Usual[] { "FCODE", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FDESC", "C", 40, 0 }),
                        new __Array(new __Usual[] { "FDATE", "D", 8, 0 }),
                        new __Array(new __Usual[] { "FACCT", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FBRANCH", "N", 3, 0 }),
                        new __Array(new __Usual[] { "FQ", "C", 11, 0 }),
                        new __Array(new __Usual[] { "FDT", "C", 16, 0 })
                    });
                    // CPG and COM both carry FBRANCH, so both fall under the branch filter when it
                    // is applied.
                    break;

                // Check register.
                case "CREG.KSH":
                    // Unlike most tables, the names here have no F prefix, apart from the shared
                    // tail. CHECKNO is numeric N 7, the same as the expense files' OCHECK, while
                    // the receipt file's check number is text. VENDOR at 70 matches the master's
                    // FLOOKUP and FCOMPANY, and the address fields keep the common 40/34/20/2/10
                    // widths. AMOUNT is N 12,2, up to 999,999,999.99.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "ACCOUNT", "C", 10, 0 }),
                        new __Array(new __Usual[] { "CHECKNO", "N", 7, 0 }),
                        new __Array(new __Usual[] { "FILENUM", "C", 7, 0 }),
                        new __Array(new __Usual[] { "VENDOR", "C", 70, 0 }),
                        new __Array(new __Usual[] { "ADDRESS1", "C", 40, 0 }),
                        new __Array(new __Usual[] { "ADDRESS2", "C", 34, 0 }),
                        new __Array(new __Usual[] { "CITY", "C", 20, 0 }),
                        new __Array(new __Usual[] { "STATE", "C", 2, 0 }),
                        new __Array(new __Usual[] { "ZIP", "C", 10, 0 }),
                        new __Array(new __Usual[] { "AMOUNT", "N", 12, 2 }),
                        new __Array(new __Usual[] { "ENGLISH", "C", 100, 0 }),
                        new __Array(new __Usual[] { "CHKDATE", "D", 8, 0 }),
                        // The issue stamp of a check: DToS of the day and the time (ChkRegBuildWin
                        // writes the check's date and "00:01").
                        new __Array(new __Usual[] { "ISSUEDT", "C", 16, 0 }),
                        // The reconcile flag and the day the check cleared (EditExp.FillChecks).
                        new __Array(new __Usual[] { "RECON", "C", 1, 0 }),
                        new __Array(new __Usual[] { "CLRDATE", "D", 8, 0 }),
                        new __Array(new __Usual[] { "FBRANCH", "N", 3, 0 }),
                        new __Array(new __Usual[] { "FQ", "C", 11, 0 }),
                        new __Array(new __Usual[] { "FDT", "C", 16, 0 })
                    });
                    // CHKDATE and CLRDATE are D fields, while ISSUEDT is character. A blank
                    // CLRDATE is an empty date, not a blank string.
                    break;

                // Documents of a master record.
                case "DOC.KSH":
                    // DOC and SOC share one layout: the master's FANO (N 7), a one-character type
                    // and a 100-character description. Each record is 7 + 1 + 100 + 11 + 16 = 135
                    // characters, 136 bytes.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "FANO", "N", 7, 0 }),
                        new __Array(new __Usual[] { "FTIP", "C", 1, 0 }),
                        new __Array(new __Usual[] { "FDESC", "C", 100, 0 }),
                        new __Array(new __Usual[] { "FQ", "C", 11, 0 }),
                        new __Array(new __Usual[] { "FDT", "C", 16, 0 })
                    });
                    break;

                // Bad occupations and employers, with the fixed text.
                case "FECEO.KSH":
                    // FDESC and FFIX are both 40, the width of the master's FOCC and MASTR2's
                    // FEMPL. A replacement text of full width can go into those fields without
                    // being cut. The master's FOCCU and the work files' OCCUPATION and OCC are
                    // only 38 wide, though.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "FTIP", "C", 1, 0 }),
                        new __Array(new __Usual[] { "FDESC", "C", 40, 0 }),
                        new __Array(new __Usual[] { "FFIX", "C", 40, 0 }),
                        new __Array(new __Usual[] { "FQ", "C", 11, 0 }),
                        new __Array(new __Usual[] { "FDT", "C", 16, 0 })
                    });
                    // The table holds only a one-letter type and two texts, so a description is
                    // found by matching its text within a type.
                    break;

                // GL accounts with budgets by month and quarter.
                case "GLA.KSH":
                    // The twelve month fields come first and the four quarter fields after them,
                    // all N 14,2. That keeps 14 - 1 - 2 = 11 integer digits, up to
                    // 99,999,999,999.99, with one digit fewer when a minus sign is stored. FLEVEL,
                    // FORDER, FCASH and FCHECK are one-character flags, and FCODE at 10 matches
                    // the O files' OCR and ODR.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "FCODE", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FDESC", "C", 40, 0 }),
                        new __Array(new __Usual[] { "FATYPE", "C", 2, 0 }),
                        new __Array(new __Usual[] { "FLEVEL", "C", 1, 0 }),
                        new __Array(new __Usual[] { "FORDER", "C", 1, 0 }),
                        new __Array(new __Usual[] { "FCASH", "C", 1, 0 }),
                        new __Array(new __Usual[] { "FCHECK", "C", 1, 0 }),
                        new __Array(new __Usual[] { "FDEP", "C", 10, 0 }),
                        // Check-printing layout (CheckParamDiag): seven row,column pairs and four flags.
                        new __Array(new __Usual[] { "FPARAMS", "C", 102, 0 }),
                        new __Array(new __Usual[] { "FBEGBAL", "N", 14, 2 }),
                        new __Array(new __Usual[] { "FB1AMT", "N", 14, 2 }),
                        new __Array(new __Usual[] { "FB2AMT", "N", 14, 2 }),
                        new __Array(new __Usual[] { "FJAN", "N", 14, 2 }),
                        new __Array(new __Usual[] { "FFEB", "N", 14, 2 }),
                        new __Array(new __Usual[] { "FMAR", "N", 14, 2 }),
                        new __Array(new __Usual[] { "FAPR", "N", 14, 2 }),
                        new __Array(new __Usual[] { "FMAY", "N", 14, 2 }),
                        new __Array(new __Usual[] { "FJUN", "N", 14, 2 }),
                        new __Array(new __Usual[] { "FJUL", "N", 14, 2 }),
                        new __Array(new __Usual[] { "FAUG", "N", 14, 2 }),
                        new __Array(new __Usual[] { "FSEP", "N", 14, 2 }),
                        new __Array(new __Usual[] { "FOCT", "N", 14, 2 }),
                        new __Array(new __Usual[] { "FNOV", "N", 14, 2 }),
                        new __Array(new __Usual[] { "FDEC", "N", 14, 2 }),
                        new __Array(new __Usual[] { "FQ1", "N", 14, 2 }),
                        new __Array(new __Usual[] { "FQ2", "N", 14, 2 }),
                        new __Array(new __Usual[] { "FQ3", "N", 14, 2 }),
                        new __Array(new __Usual[] { "FQ4", "N", 14, 2 }),
                        new __Array(new __Usual[] { "FBRANCH", "N", 3, 0 }),
                        new __Array(new __Usual[] { "FQ", "C", 11, 0 }),
                        new __Array(new __Usual[] { "FDT", "C", 16, 0 })
                    });
                    // FBEGBAL and the two budget amounts FB1AMT and FB2AMT come before the month
                    // fields. Code that reaches these columns by position depends on that order.
                    break;

                // Groups of codes.
                case "GROUPS.KSH":
                    // Each row puts one code, named by FTYPE plus FCODE as in COM, into one group.
                    // A code belongs to several groups through several rows, and nothing in the
                    // structure stops the same row from appearing twice.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "FGROUP", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FTYPE", "C", 1, 0 }),
                        new __Array(new __Usual[] { "FCODE", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FBRANCH", "N", 3, 0 }),
                        new __Array(new __Usual[] { "FQ", "C", 11, 0 }),
                        new __Array(new __Usual[] { "FDT", "C", 16, 0 })
                    });
                    break;

                // Import history.
                case "IMPHIS.KSH":
                    // FSTART and FFINISH are character 16, the width of FDT, not D fields, so they
                    // can carry a time with the date. The three counters are N 10, and FMAS1 and
                    // FMAS2 are N 7, the width of the master's FANO.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "FTIP", "C", 1, 0 }),
                        new __Array(new __Usual[] { "FCODE", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FFILE", "C", 100, 0 }),
                        new __Array(new __Usual[] { "FSTART", "C", 16, 0 }),
                        new __Array(new __Usual[] { "FFINISH", "C", 16, 0 }),
                        new __Array(new __Usual[] { "FCHECKED", "N", 10, 0 }),
                        new __Array(new __Usual[] { "FADDED", "N", 10, 0 }),
                        new __Array(new __Usual[] { "FUPDATED", "N", 10, 0 }),
                        new __Array(new __Usual[] { "FLOG", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FMAS1", "N", 7, 0 }),
                        new __Array(new __Usual[] { "FMAS2", "N", 7, 0 }),
                        new __Array(new __Usual[] { "FQ", "C", 11, 0 }),
                        new __Array(new __Usual[] { "FDT", "C", 16, 0 })
                    });
                    // The import history keeps FLOG like CHNG but has no FBRANCH.
                    break;

                // Import definitions (FTIP U).
                case "IMPORT.KSH":
                    // The smallest replicated table besides COUNTY: 1 + 10 + 40 + 11 + 16 = 78
                    // characters, 79 bytes per record.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "FTIP", "C", 1, 0 }),
                        new __Array(new __Usual[] { "FCODE", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FDESC", "C", 40, 0 }),
                        new __Array(new __Usual[] { "FQ", "C", 11, 0 }),
                        new __Array(new __Usual[] { "FDT", "C", 16, 0 })
                    });
                    break;

                // Links between two master records.
                case "LINK.KSH":
                    // A link is one row pairing two N 7 numbers of the master's FANO width.
                    // Nothing in the structure orders the pair, so a lookup by one number may have
                    // to check both columns.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "LANO1", "N", 7, 0 }),
                        new __Array(new __Usual[] { "LANO2", "N", 7, 0 }),
                        new __Array(new __Usual[] { "FBRANCH", "N", 3, 0 }),
                        new __Array(new __Usual[] { "FQ", "C", 11, 0 }),
                        new __Array(new __Usual[] { "FDT", "C", 16, 0 })
                    });
                    break;

                // Locations.
                case "LOC.KSH":
                    // The address block uses the common widths (40/34/20/2/10 and 13 for the
                    // phone). There is no FBRANCH, so locations are the same for every branch.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "FCODE", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FDESC", "C", 40, 0 }),
                        new __Array(new __Usual[] { "FADDR1", "C", 40, 0 }),
                        new __Array(new __Usual[] { "FADDR2", "C", 34, 0 }),
                        new __Array(new __Usual[] { "FCITY", "C", 20, 0 }),
                        new __Array(new __Usual[] { "FSTATE", "C", 2, 0 }),
                        new __Array(new __Usual[] { "FZIP", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FTEL", "C", 13, 0 }),
                        new __Array(new __Usual[] { "FQ", "C", 11, 0 }),
                        new __Array(new __Usual[] { "FDT", "C", 16, 0 })
                    });
                    // The record is 10 + 40 + 40 + 34 + 20 + 2 + 10 + 13 + 11 + 16 = 196
                    // characters, 197 bytes.
                    break;

                // Log history (F17).
                case "LOGHIS.KSH":
                    // F17DATE is a D field, F17PLG at 10 matches the O files' OPLG, and F17CNT is
                    // three characters of text, not a number.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "F17ANO", "N", 7, 0 }),
                        new __Array(new __Usual[] { "F17TIP", "C", 1, 0 }),
                        new __Array(new __Usual[] { "F17DATE", "D", 8, 0 }),
                        new __Array(new __Usual[] { "F17PLG", "C", 10, 0 }),
                        new __Array(new __Usual[] { "F17CNT", "C", 3, 0 }),
                        new __Array(new __Usual[] { "F17LOG", "C", 100, 0 }),
                        new __Array(new __Usual[] { "FBRANCH", "N", 3, 0 }),
                        new __Array(new __Usual[] { "FQ", "C", 11, 0 }),
                        new __Array(new __Usual[] { "FDT", "C", 16, 0 })
                    });
                    break;

                // Secondary address and phones of a master record.
                case "MASTR2.KSH":
                    // Names and widths copy the master's own name, address and phone fields (FPREF
                    // 20, FFIRST 30, FMIDDLE 20, FLAST 20, FADDR1 40, FEMAIL 60 and so on), so a
                    // row can take the master's values without a width change. Unlike the master
                    // it has FEMPL, FDAY1 and FDAY2, and it has no FT4.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "FANO", "N", 7, 0 }),
                        new __Array(new __Usual[] { "FPREF", "C", 20, 0 }),
                        new __Array(new __Usual[] { "FFIRST", "C", 30, 0 }),
                        new __Array(new __Usual[] { "FMIDDLE", "C", 20, 0 }),
                        new __Array(new __Usual[] { "FLAST", "C", 20, 0 }),
                        new __Array(new __Usual[] { "FSUFF", "C", 15, 0 }),
                        new __Array(new __Usual[] { "FTITLE", "C", 30, 0 }),
                        new __Array(new __Usual[] { "FGREETING", "C", 46, 0 }),
                        new __Array(new __Usual[] { "FEMPL", "C", 40, 0 }),
                        new __Array(new __Usual[] { "FADDR1", "C", 40, 0 }),
                        new __Array(new __Usual[] { "FADDR2", "C", 34, 0 }),
                        new __Array(new __Usual[] { "FCITY", "C", 20, 0 }),
                        new __Array(new __Usual[] { "FSTATE", "C", 2, 0 }),
                        new __Array(new __Usual[] { "FZIP", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FMAIL", "C", 20, 0 }),
                        new __Array(new __Usual[] { "FT1", "C", 13, 0 }),
                        new __Array(new __Usual[] { "FT1DESC", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FT1EXT", "C", 5, 0 }),
                        new __Array(new __Usual[] { "FT2", "C", 13, 0 }),
                        new __Array(new __Usual[] { "FT2DESC", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FT2EXT", "C", 5, 0 }),
                        new __Array(new __Usual[] { "FT3", "C", 13, 0 }),
                        new __Array(new __Usual[] { "FT3DESC", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FT3EXT", "C", 5, 0 }),
                        new __Array(new __Usual[] { "FCELL", "C", 13, 0 }),
                        new __Array(new __Usual[] { "FFAX", "C", 13, 0 }),
                        new __Array(new __Usual[] { "FEMAIL", "C", 60, 0 }),
                        new __Array(new __Usual[] { "FDAY1", "C", 20, 0 }),
                        new __Array(new __Usual[] { "FDAY2", "C", 20, 0 }),
                        new __Array(new __Usual[] { "FBRANCH", "N", 3, 0 }),
                        new __Array(new __Usual[] { "FQ", "C", 11, 0 }),
                        new __Array(new __Usual[] { "FDT", "C", 16, 0 })
                    });
                    // FANO at N 7 is the only field tying a row to its master record.
                    break;

                // Master support: candidate information, warnings.
                case "MASSUP.KSH":
                    // FCANDINFO uses the full 254. FSPONSOR is 60, wider than IVBRANCH's
                    // F20SPONSOR of 50, so copying from here to there can cut the text. FEMAILOE
                    // at 60 matches the master's FEMAIL.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "FANO", "N", 7, 0 }),
                        new __Array(new __Usual[] { "FCANDINFO", "C", 254, 0 }),
                        new __Array(new __Usual[] { "FOPWARN", "C", 100, 0 }),
                        new __Array(new __Usual[] { "FSPONSOR", "C", 60, 0 }),
                        new __Array(new __Usual[] { "FWEBSITE", "C", 100, 0 }),
                        new __Array(new __Usual[] { "FEMAILOE", "C", 60, 0 }),
                        new __Array(new __Usual[] { "FBRANCH", "N", 3, 0 }),
                        new __Array(new __Usual[] { "FQ", "C", 11, 0 }),
                        new __Array(new __Usual[] { "FDT", "C", 16, 0 })
                    });
                    // Like MASTR2, the row is tied to its master only through FANO.
                    break;

                // Report settings of each user, on the record one past the user number: the state
                // reports keep their dates (DToS) at 21-36 and ND its codes at 37-61.
                case "MLT.KSH":
                    // The single field is 100 wide. The dates at 21-36 take 16 characters, room
                    // for two DToS values of 8 each. The codes at 37-61 take 25 characters. The
                    // table has no FQ, FDT or FBRANCH.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "FDCVAR1", "C", 100, 0 })
                    });
                    break;

                // Notepad text in chunks of 240 (NKEY+NANO+NCNT); also the IVPAR000 work file.
                case "NOTE.KSH":
                    // The key NKEY+NANO+NCNT is 1 + 10 + 3 = 14 characters. NCNT is three
                    // characters of text, room for chunk numbers up to 999, and at 240 characters
                    // a chunk one key's text can reach 999 × 240 = 239,760 characters. NANO is
                    // text 10, while the master's FANO is N 7.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "NKEY", "C", 1, 0 }),
                        new __Array(new __Usual[] { "NANO", "C", 10, 0 }),
                        new __Array(new __Usual[] { "NCNT", "C", 3, 0 }),
                        new __Array(new __Usual[] { "NPAD", "C", 240, 0 }),
                        new __Array(new __Usual[] { "FBRANCH", "N", 3, 0 }),
                        new __Array(new __Usual[] { "FQ", "C", 11, 0 }),
                        new __Array(new __Usual[] { "FDT", "C", 16, 0 })
                    });
                    // Each chunk is a separate record, so a note is read back by walking the rows
                    // of one NKEY and NANO in NCNT order.
                    break;

                // Precincts.
                case "PCT.KSH":
                    // PREC_CODE at 20 matches the master's FPCTCODE, and FCOUNTY, FMUNTWP, FWARD
                    // and FPCT match the master's geography widths (3, 20, 2, 15). PRECODE is a
                    // second code of 15. RANK, ARP and ARP_RANK are N 5, up to 99,999. There is no
                    // FBRANCH.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "PREC_CODE", "C", 20, 0 }),
                        new __Array(new __Usual[] { "FCOUNTY", "C", 3, 0 }),
                        new __Array(new __Usual[] { "FCNTYNAME", "C", 30, 0 }),
                        new __Array(new __Usual[] { "FMUNTWP", "C", 20, 0 }),
                        new __Array(new __Usual[] { "FWARD", "C", 2, 0 }),
                        new __Array(new __Usual[] { "FPCT", "C", 15, 0 }),
                        new __Array(new __Usual[] { "PRECODE", "C", 15, 0 }),
                        new __Array(new __Usual[] { "FLOCATION", "C", 60, 0 }),
                        new __Array(new __Usual[] { "FCAPTAIN", "C", 40, 0 }),
                        new __Array(new __Usual[] { "RANK", "N", 5, 0 }),
                        new __Array(new __Usual[] { "ARP", "N", 5, 0 }),
                        new __Array(new __Usual[] { "ARP_RANK", "N", 5, 0 }),
                        new __Array(new __Usual[] { "FQ", "C", 11, 0 }),
                        new __Array(new __Usual[] { "FDT", "C", 16, 0 })
                    });
                    // PREC_CODE is the only field name here with an underscore; dBASE field names
                    // allow underscores and up to ten characters.
                    break;

                // Postal sort work file (IVPSF000): File Search's USPS output, the name and mailing
                // address of each client found, the fields the postal file read back (PSFImport) keys on.
                case "PSF.KSH":
                    // Work file with no FQ, FDT or FBRANCH. FILENUM is seven characters of text,
                    // room for the digits of the master's N 7 FANO. NAME and FULLNAME are both 50.
                    // The address fields keep the usual 40/34/20/2/10 widths, the same as in the
                    // merge file.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "FILENUM", "C", 7, 0 }),
                        new __Array(new __Usual[] { "POS", "C", 1, 0 }),
                        new __Array(new __Usual[] { "KEY", "C", 1, 0 }),
                        new __Array(new __Usual[] { "NAME", "C", 50, 0 }),
                        new __Array(new __Usual[] { "FULLNAME", "C", 50, 0 }),
                        new __Array(new __Usual[] { "ADDRESS1", "C", 40, 0 }),
                        new __Array(new __Usual[] { "ADDRESS2", "C", 34, 0 }),
                        new __Array(new __Usual[] { "CITY", "C", 20, 0 }),
                        new __Array(new __Usual[] { "STATE", "C", 2, 0 }),
                        new __Array(new __Usual[] { "ZIP", "C", 10, 0 })
                    });
                    // POS and KEY are one character each, the same widths as the merge file's POS
                    // and KEY.
                    break;

                // Saved reports: the parameter strings of each report tab.
                case "RPT.KSH":
                    // Thirteen parameter fields are 254 wide and the four group fields are 240.
                    // The whole record is 84 + 13 × 254 + 4 × 240 + 30 = 4,376 characters, 4,377
                    // bytes, by far the widest in this list. FUSER is N 3, the width of IVOPERID's
                    // F43USERNO, and FCNT is N 3.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "FTIP", "C", 1, 0 }),
                        new __Array(new __Usual[] { "FCODE", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FDESC", "C", 60, 0 }),
                        new __Array(new __Usual[] { "FCNT", "N", 3, 0 }),
                        new __Array(new __Usual[] { "FUSER", "N", 3, 0 }),
                        new __Array(new __Usual[] { "FREPNUM", "N", 7, 0 }),
                        new __Array(new __Usual[] { "FMAIN1", "C", 254, 0 }),
                        new __Array(new __Usual[] { "FMAIN2", "C", 254, 0 }),
                        new __Array(new __Usual[] { "FMAIN3", "C", 254, 0 }),
                        new __Array(new __Usual[] { "FMAIN4", "C", 254, 0 }),
                        new __Array(new __Usual[] { "FGROUP1", "C", 240, 0 }),
                        new __Array(new __Usual[] { "FGROUP2", "C", 240, 0 }),
                        new __Array(new __Usual[] { "FGROUP3", "C", 240, 0 }),
                        new __Array(new __Usual[] { "FGROUP4", "C", 240, 0 }),
                        new __Array(new __Usual[] { "FCONT1", "C", 254, 0 }),
                        new __Array(new __Usual[] { "FCONT2", "C", 254, 0 }),
                        new __Array(new __Usual[] { "FEXP1", "C", 254, 0 }),
                        new __Array(new __Usual[] { "FEXP2", "C", 254, 0 }),
                        new __Array(new __Usual[] { "FWORK", "C", 254, 0 }),
                        new __Array(new __Usual[] { "FVOTER", "C", 254, 0 }),
                        new __Array(new __Usual[] { "FLIST", "C", 254, 0 }),
                        new __Array(new __Usual[] { "FSEARCH", "C", 254, 0 }),
                        new __Array(new __Usual[] { "FOUTPUT", "C", 254, 0 }),
                        new __Array(new __Usual[] { "FBRANCH", "N", 3, 0 }),
                        new __Array(new __Usual[] { "FQ", "C", 11, 0 }),
                        new __Array(new __Usual[] { "FDT", "C", 16, 0 })
                    });
                    // Each report tab's parameters must fit its fixed field. A longer string has
                    // nowhere to go in this structure unless another field is added.
                    break;

                // Social media of a master record.
                case "SOC.KSH":
                    // Same layout and widths as DOC, the master's FANO plus a one-character type
                    // and a 100-character description, so the two tables can be handled by the
                    // same field names.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "FANO", "N", 7, 0 }),
                        new __Array(new __Usual[] { "FTIP", "C", 1, 0 }),
                        new __Array(new __Usual[] { "FDESC", "C", 100, 0 }),
                        new __Array(new __Usual[] { "FQ", "C", 11, 0 }),
                        new __Array(new __Usual[] { "FDT", "C", 16, 0 })
                    });
                    break;

                // Zip codes.
                case "ZIP.KSH":
                    // FCODE at 10 matches the master's FZIP. FCONG and FSENATE are N 2 (up to 99)
                    // and FHOUSE is N 3 (up to 999), the same as the master's and the search
                    // file's district fields. FDISTRICT at 10 matches IVBRANCH's FDISTRICT.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "FCODE", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FDESC", "C", 30, 0 }),
                        new __Array(new __Usual[] { "FSTATE", "C", 2, 0 }),
                        new __Array(new __Usual[] { "FCOUNTY", "C", 3, 0 }),
                        new __Array(new __Usual[] { "FAREA", "C", 3, 0 }),
                        new __Array(new __Usual[] { "FCONG", "N", 2, 0 }),
                        new __Array(new __Usual[] { "FSENATE", "N", 2, 0 }),
                        new __Array(new __Usual[] { "FHOUSE", "N", 3, 0 }),
                        new __Array(new __Usual[] { "FDISTRICT", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FQ", "C", 11, 0 }),
                        new __Array(new __Usual[] { "FDT", "C", 16, 0 })
                    });
                    // The zip table has no FBRANCH, so its codes are the same for every branch.
                    break;

                // Master file of donors, organisations and vendors.
                case "MASTER.KSH":
                    // Fields run in groups: the FANO number and name, address, voting geography
                    // (county to house district), the split street address (FHOUSENUM to FAPT),
                    // postal codes (FDP, FCHKDGT, FCRRT, FCARRIER), phones, personal data, voting
                    // data, the five user-defined fields, then N 7 counters. FDOB is eight
                    // characters of text, not a D field. The user-defined rows sit between
                    // FOPTIONS and FNOTE and take their shape from MasterUdef. Columns after them
                    // therefore keep their position, but the user-defined rows' own types and
                    // widths can change from call to call.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "FANO", "N", 7, 0 }),
                        new __Array(new __Usual[] { "FKEY", "C", 1, 0 }),
                        new __Array(new __Usual[] { "FTYPE", "C", 1, 0 }),
                        new __Array(new __Usual[] { "FLOOKUP", "C", 70, 0 }),
                        new __Array(new __Usual[] { "FPREF", "C", 20, 0 }),
                        new __Array(new __Usual[] { "FFIRST", "C", 30, 0 }),
                        new __Array(new __Usual[] { "FMIDDLE", "C", 20, 0 }),
                        new __Array(new __Usual[] { "FLAST", "C", 20, 0 }),
                        new __Array(new __Usual[] { "FSUFF", "C", 15, 0 }),
                        new __Array(new __Usual[] { "FTITLE", "C", 30, 0 }),
                        new __Array(new __Usual[] { "FGREETING", "C", 46, 0 }),
                        new __Array(new __Usual[] { "FCOMPANY", "C", 70, 0 }),
                        new __Array(new __Usual[] { "FSPOUSE", "C", 30, 0 }),
                        new __Array(new __Usual[] { "FADDR1", "C", 40, 0 }),
                        new __Array(new __Usual[] { "FADDR2", "C", 34, 0 }),
                        new __Array(new __Usual[] { "FCITY", "C", 20, 0 }),
                        new __Array(new __Usual[] { "FSTATE", "C", 2, 0 }),
                        new __Array(new __Usual[] { "FZIP", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FCOUNTY", "C", 3, 0 }),
                        new __Array(new __Usual[] { "FMUNTWP", "C", 20, 0 }),
                        new __Array(new __Usual[] { "FWARD", "C", 2, 0 }),
                        new __Array(new __Usual[] { "FPCT", "C", 15, 0 }),
                        new __Array(new __Usual[] { "FPCTCODE", "C", 20, 0 }),
                        new __Array(new __Usual[] { "FTRACT", "C", 11, 0 }),
                        new __Array(new __Usual[] { "FBLOCK", "C", 5, 0 }),
                        new __Array(new __Usual[] { "FCONG", "N", 2, 0 }),
                        new __Array(new __Usual[] { "FSENATE", "N", 2, 0 }),
                        new __Array(new __Usual[] { "FHOUSE", "N", 3, 0 }),
                        new __Array(new __Usual[] { "FHOUSENUM", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FHSUFFIX", "C", 5, 0 }),
                        new __Array(new __Usual[] { "FSTRDIR", "C", 2, 0 }),
                        new __Array(new __Usual[] { "FSTREET", "C", 30, 0 }),
                        new __Array(new __Usual[] { "FSTRTYPE", "C", 4, 0 }),
                        new __Array(new __Usual[] { "FSTRPOST", "C", 2, 0 }),
                        new __Array(new __Usual[] { "FAPT", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FDP", "C", 2, 0 }),
                        new __Array(new __Usual[] { "FCHKDGT", "C", 1, 0 }),
                        new __Array(new __Usual[] { "FCRRT", "C", 4, 0 }),
                        new __Array(new __Usual[] { "FCARRIER", "C", 5, 0 }),
                        new __Array(new __Usual[] { "FT1", "C", 13, 0 }),
                        new __Array(new __Usual[] { "FT1DESC", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FT1EXT", "C", 5, 0 }),
                        new __Array(new __Usual[] { "FT2", "C", 13, 0 }),
                        new __Array(new __Usual[] { "FT2DESC", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FT2EXT", "C", 5, 0 }),
                        new __Array(new __Usual[] { "FT3", "C", 13, 0 }),
                        new __Array(new __Usual[] { "FT3DESC", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FT3EXT", "C", 5, 0 }),
                        new __Array(new __Usual[] { "FT4", "C", 13, 0 }),
                        new __Array(new __Usual[] { "FCELL", "C", 13, 0 }),
                        new __Array(new __Usual[] { "FFAX", "C", 13, 0 }),
                        new __Array(new __Usual[] { "FEMAIL", "C", 60, 0 }),
                        new __Array(new __Usual[] { "FMAIL", "C", 20, 0 }),
                        new __Array(new __Usual[] { "FAHW", "C", 1, 0 }),
                        new __Array(new __Usual[] { "FEHW", "C", 1, 0 }),
                        new __Array(new __Usual[] { "FOCC", "C", 40, 0 }),
                        new __Array(new __Usual[] { "FOCCU", "C", 38, 0 }),
                        new __Array(new __Usual[] { "FSEX", "C", 1, 0 }),
                        new __Array(new __Usual[] { "FDOB", "C", 8, 0 }),
                        new __Array(new __Usual[] { "FSSN", "C", 20, 0 }),
                        new __Array(new __Usual[] { "FSTID", "C", 20, 0 }),
                        new __Array(new __Usual[] { "FIDINFO", "C", 60, 0 }),
                        new __Array(new __Usual[] { "FPARTY", "C", 3, 0 }),
                        new __Array(new __Usual[] { "FREGDATE", "D", 8, 0 }),
                        new __Array(new __Usual[] { "FVOTES", "C", 100, 0 }),
                        new __Array(new __Usual[] { "FPOLL", "C", 30, 0 }),
                        new __Array(new __Usual[] { "FPLOC", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FSLOC", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FHANO", "N", 7, 0 }),
                        new __Array(new __Usual[] { "FHOUSEHOLD", "C", 20, 0 }),
                        new __Array(new __Usual[] { "FOPTIONS", "C", 100, 0 }),
                        MasterUdef(1),
                        MasterUdef(2),
                        MasterUdef(3),
                        MasterUdef(4),
                        MasterUdef(5),
                        new __Array(new __Usual[] { "FNOTE", "C", 1, 0 }),
                        new __Array(new __Usual[] { "FEDATE", "D", 8, 0 }),
                        new __Array(new __Usual[] { "FUPDATE", "D", 8, 0 }),
                        new __Array(new __Usual[] { "FRECPT", "N", 7, 0 }),
                        new __Array(new __Usual[] { "FDISB", "N", 7, 0 }),
                        new __Array(new __Usual[] { "FLIST", "N", 7, 0 }),
                        new __Array(new __Usual[] { "FWORKER", "N", 7, 0 }),
                        new __Array(new __Usual[] { "FCONTACT", "N", 7, 0 }),
                        new __Array(new __Usual[] { "FITEM", "N", 7, 0 }),
                        new __Array(new __Usual[] { "FBRANCH", "N", 3, 0 }),
                        new __Array(new __Usual[] { "FLOG", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FQ", "C", 11, 0 }),
                        new __Array(new __Usual[] { "FDT", "C", 16, 0 })
                    });
                    // FREGDATE, FEDATE and FUPDATE are the only D fields in the master. FLOG at 10
                    // matches the change log's FLOG.
                    break;

                // Receipts, expenditures, items, list entries, contacts and workers share the O fields.
                case "ROPN.KSH":
                // These labels have no statements of their own, so all seven names share the one
                // body below. A change to that list changes all seven tables at once. Only the
                // receipt file differs, through the override after the array is built.
                case "EOPN.KSH":
                case "FOPN.KSH":
                case "GOPN.KSH":
                case "IOPN.KSH":
                case "VOPN.KSH":
                case "WOPN.KSH":
                    // The list has 36 fields. OCHECK is the fourteenth row, index 13 counted from
                    // zero. OQUAN is N 10,2 (up to 9,999,999.99). OAMT is N 12,2. ODATE, OMAIL and
                    // OREMIND are D fields. OPGYR here is 5 wide, while the transaction work
                    // file's TPGYR is 4.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "OANO", "N", 7, 0 }),
                        new __Array(new __Usual[] { "OANO2", "N", 7, 0 }),
                        new __Array(new __Usual[] { "ODATE", "D", 8, 0 }),
                        new __Array(new __Usual[] { "OCODE", "C", 10, 0 }),
                        new __Array(new __Usual[] { "ODESC", "C", 40, 0 }),
                        new __Array(new __Usual[] { "OAMT", "N", 12, 2 }),
                        new __Array(new __Usual[] { "OQUAN", "N", 10, 2 }),
                        new __Array(new __Usual[] { "OTYPE", "C", 2, 0 }),
                        new __Array(new __Usual[] { "OCAT", "C", 5, 0 }),
                        new __Array(new __Usual[] { "OPGYR", "C", 5, 0 }),
                        new __Array(new __Usual[] { "OCCI", "C", 1, 0 }),
                        new __Array(new __Usual[] { "OCR", "C", 10, 0 }),
                        new __Array(new __Usual[] { "ODR", "C", 10, 0 }),
                        new __Array(new __Usual[] { "OCHECK", "N", 7, 0 }),
                        new __Array(new __Usual[] { "OCHTYPE", "C", 2, 0 }),
                        new __Array(new __Usual[] { "OTRANS", "N", 7, 0 }),
                        new __Array(new __Usual[] { "OTRANS2", "C", 4, 0 }),
                        new __Array(new __Usual[] { "OTRANS3", "C", 4, 0 }),
                        new __Array(new __Usual[] { "OCHILD", "C", 1, 0 }),
                        new __Array(new __Usual[] { "OBACKREF", "N", 7, 0 }),
                        new __Array(new __Usual[] { "OBATCH", "N", 7, 0 }),
                        new __Array(new __Usual[] { "OCOUNTY", "C", 3, 0 }),
                        new __Array(new __Usual[] { "OPLG", "C", 10, 0 }),
                        new __Array(new __Usual[] { "OPROG", "C", 10, 0 }),
                        new __Array(new __Usual[] { "OLCODE", "C", 10, 0 }),
                        new __Array(new __Usual[] { "OLTR", "C", 1, 0 }),
                        new __Array(new __Usual[] { "OCRD", "C", 30, 0 }),
                        new __Array(new __Usual[] { "OMAIL", "D", 8, 0 }),
                        new __Array(new __Usual[] { "OREMIND", "D", 8, 0 }),
                        new __Array(new __Usual[] { "OCLR", "C", 1, 0 }),
                        new __Array(new __Usual[] { "OUDEF", "C", 10, 0 }),
                        new __Array(new __Usual[] { "OCOMMNT", "C", 60, 0 }),
                        new __Array(new __Usual[] { "OLOG", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FBRANCH", "N", 3, 0 }),
                        new __Array(new __Usual[] { "FQ", "C", 11, 0 }),
                        new __Array(new __Usual[] { "FDT", "C", 16, 0 })
                    });
                    // A receipt keeps the donor's check number as text (the receipt window's
                    // BCHECK), an expense the committee's own check number.
                    if (cFile == "ROPN.KSH")
                    {
                        // The row is replaced in place, not inserted, so the receipt file keeps 36
                        // fields in the same order as the other six. Only OCHECK's type and width
                        // differ: C 10 instead of N 7. The test uses the upper-cased cFile, so
                        // "ropn.ksh" gets the same override.
                        aStruct[13] = new __Array(new __Usual[] { "OCHECK", "C", 10, 0 });
                    }
                    // The override changes only the array built in this call, so no other name's
                    // result is affected.
                    break;

                // Transaction work file (IVTEM000, IVMEM000).
                case "TEM.KSH":
                    // The work file has 31 fields and no FQ, FDT or FBRANCH. TCHECK is text of 10,
                    // matching the receipt file's text OCHECK rather than the expense files' N 7.
                    // TPGYR is 4 wide, against OPGYR's 5. TDATE and TDATE2 are D fields.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "TANO", "N", 7, 0 }),
                        new __Array(new __Usual[] { "TDATE", "D", 8, 0 }),
                        new __Array(new __Usual[] { "TDATE2", "D", 8, 0 }),
                        new __Array(new __Usual[] { "TCODE", "C", 10, 0 }),
                        new __Array(new __Usual[] { "TDESC", "C", 40, 0 }),
                        new __Array(new __Usual[] { "TLDESC", "C", 40, 0 }),
                        new __Array(new __Usual[] { "TAMT", "N", 12, 2 }),
                        new __Array(new __Usual[] { "TAMT2", "N", 12, 2 }),
                        new __Array(new __Usual[] { "TCHRG", "N", 12, 2 }),
                        new __Array(new __Usual[] { "TTYPE", "C", 1, 0 }),
                        new __Array(new __Usual[] { "TRDTYPE", "C", 2, 0 }),
                        new __Array(new __Usual[] { "TCAT", "C", 5, 0 }),
                        new __Array(new __Usual[] { "TPGYR", "C", 4, 0 }),
                        new __Array(new __Usual[] { "TCCI", "C", 1, 0 }),
                        new __Array(new __Usual[] { "TCR", "C", 10, 0 }),
                        new __Array(new __Usual[] { "TDR", "C", 10, 0 }),
                        new __Array(new __Usual[] { "TCHECK", "C", 10, 0 }),
                        new __Array(new __Usual[] { "TCHTYPE", "C", 2, 0 }),
                        new __Array(new __Usual[] { "TTRANS", "N", 7, 0 }),
                        new __Array(new __Usual[] { "TCOUNTY", "C", 3, 0 }),
                        new __Array(new __Usual[] { "TLCODE", "C", 10, 0 }),
                        new __Array(new __Usual[] { "TLTR", "C", 1, 0 }),
                        new __Array(new __Usual[] { "TCRD", "C", 30, 0 }),
                        new __Array(new __Usual[] { "TINV", "N", 7, 0 }),
                        new __Array(new __Usual[] { "TREC", "N", 10, 0 }),
                        new __Array(new __Usual[] { "TREC2", "N", 7, 0 }),
                        new __Array(new __Usual[] { "TCOMMNT", "C", 60, 0 }),
                        new __Array(new __Usual[] { "TLOG", "C", 10, 0 }),
                        // The O fields the accounting checks and the cash report's totals copy:
                        // child flag (the cash report: "A" a cash account's row, "C" a code's),
                        // second file number and mail date.
                        new __Array(new __Usual[] { "TCHILD", "C", 1, 0 }),
                        new __Array(new __Usual[] { "TANO2", "N", 7, 0 }),
                        new __Array(new __Usual[] { "TMAIL", "D", 8, 0 })
                    });
                    // TCHILD, TANO2 and TMAIL keep the widths of the O files' OCHILD (1), OANO2 (N
                    // 7) and OMAIL (D 8).
                    break;

                // Search work file (IVSEA000).
                case "SEA.KSH":
                    // The search file has 37 fields. SCONG, SSENATE and SHOUSE match the master's
                    // district widths, and STRACT and SBLOCK match FTRACT (11) and FBLOCK (5).
                    // SUDEF1 to SUDEF5 are fixed at character 10 and do not follow GLOaPUDEF as
                    // the master's FUDEF fields do.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "SANO", "N", 7, 0 }),
                        new __Array(new __Usual[] { "STYPE", "C", 2, 0 }),
                        new __Array(new __Usual[] { "SDATE", "D", 8, 0 }),
                        // SSEP: the walk list's key (XPrintWalkList: street 1-28, house number
                        // 29-34, fraction 35-38, unit from 39, 14 read) or AddFamily's street key
                        // (the master's FSTREET to FAPT, 63).
                        new __Array(new __Usual[] { "SSEP", "C", 63, 0 }),
                        new __Array(new __Usual[] { "SNAME", "C", 70, 0 }),
                        new __Array(new __Usual[] { "SAMT", "N", 12, 2 }),
                        new __Array(new __Usual[] { "STRANS", "N", 7, 0 }),
                        new __Array(new __Usual[] { "SCODE", "C", 10, 0 }),
                        new __Array(new __Usual[] { "SREC", "N", 10, 0 }),
                        new __Array(new __Usual[] { "SPS", "C", 1, 0 }),
                        new __Array(new __Usual[] { "SHANO", "N", 7, 0 }),
                        new __Array(new __Usual[] { "SSSN", "C", 20, 0 }),
                        new __Array(new __Usual[] { "SCITY", "C", 20, 0 }),
                        new __Array(new __Usual[] { "SSTATE", "C", 2, 0 }),
                        new __Array(new __Usual[] { "SZIP", "C", 10, 0 }),
                        new __Array(new __Usual[] { "SCOUNTY", "C", 3, 0 }),
                        new __Array(new __Usual[] { "SGEO", "C", 40, 0 }),
                        new __Array(new __Usual[] { "STRACT", "C", 11, 0 }),
                        new __Array(new __Usual[] { "SBLOCK", "C", 5, 0 }),
                        new __Array(new __Usual[] { "SCONG", "N", 2, 0 }),
                        new __Array(new __Usual[] { "SSENATE", "N", 2, 0 }),
                        new __Array(new __Usual[] { "SHOUSE", "N", 3, 0 }),
                        new __Array(new __Usual[] { "SUDEF1", "C", 10, 0 }),
                        new __Array(new __Usual[] { "SUDEF2", "C", 10, 0 }),
                        new __Array(new __Usual[] { "SUDEF3", "C", 10, 0 }),
                        new __Array(new __Usual[] { "SUDEF4", "C", 10, 0 }),
                        new __Array(new __Usual[] { "SUDEF5", "C", 10, 0 }),
                        new __Array(new __Usual[] { "FILENUM", "C", 7, 0 }),
                        new __Array(new __Usual[] { "KEY", "C", 1, 0 }),
                        new __Array(new __Usual[] { "PREFIX", "C", 20, 0 }),
                        new __Array(new __Usual[] { "FIRSTNAME", "C", 30, 0 }),
                        new __Array(new __Usual[] { "MNAME", "C", 20, 0 }),
                        new __Array(new __Usual[] { "LASTNAME", "C", 20, 0 }),
                        new __Array(new __Usual[] { "SUFFIX", "C", 15, 0 }),
                        new __Array(new __Usual[] { "ADDRESS1", "C", 40, 0 }),
                        new __Array(new __Usual[] { "ADDRESS2", "C", 34, 0 }),
                        new __Array(new __Usual[] { "PHONE1", "C", 13, 0 })
                    });
                    // The trailing block from FILENUM to PHONE1 uses the same names and widths as
                    // the merge file's fields of those names (7, 1, 20, 30, 20, 20, 15, 40, 34,
                    // 13).
                    break;

                // Declaration work file (IVDCL000) of the report forms.
                case "ELLELIA.KSH":
                    // The file has 34 fields. Some names also appear in the merge file with
                    // another type: ITEMDATE is a D field here but text 10 there, and AMOUNT is N
                    // 12,2 here but text 12 there. A field copied between the two needs
                    // converting, not a plain move. CANDINFO is 54 wide.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "FILENUM", "C", 7, 0 }),
                        new __Array(new __Usual[] { "KEY", "C", 1, 0 }),
                        new __Array(new __Usual[] { "NAME", "C", 70, 0 }),
                        new __Array(new __Usual[] { "ADDRESS1", "C", 40, 0 }),
                        new __Array(new __Usual[] { "ADDRESS2", "C", 34, 0 }),
                        new __Array(new __Usual[] { "CITY", "C", 20, 0 }),
                        new __Array(new __Usual[] { "STATE", "C", 2, 0 }),
                        new __Array(new __Usual[] { "ZIP", "C", 10, 0 }),
                        new __Array(new __Usual[] { "EMPLOYER", "C", 40, 0 }),
                        new __Array(new __Usual[] { "OCCUPATION", "C", 38, 0 }),
                        new __Array(new __Usual[] { "RPTFORM", "C", 5, 0 }),
                        new __Array(new __Usual[] { "FORM", "C", 10, 0 }),
                        new __Array(new __Usual[] { "TYPE", "C", 2, 0 }),
                        new __Array(new __Usual[] { "STYPE", "C", 2, 0 }),
                        new __Array(new __Usual[] { "EVENT", "C", 10, 0 }),
                        new __Array(new __Usual[] { "ELECTION", "C", 5, 0 }),
                        new __Array(new __Usual[] { "ITEMCODE", "C", 10, 0 }),
                        new __Array(new __Usual[] { "CATEGORY", "C", 3, 0 }),
                        new __Array(new __Usual[] { "ITEMDATE", "D", 8, 0 }),
                        new __Array(new __Usual[] { "ITEMDATE2", "D", 8, 0 }),
                        new __Array(new __Usual[] { "AMOUNT", "N", 12, 2 }),
                        new __Array(new __Usual[] { "AMOUNT2", "N", 12, 2 }),
                        new __Array(new __Usual[] { "PURPOSE", "C", 100, 0 }),
                        new __Array(new __Usual[] { "MEMOTEXT", "C", 100, 0 }),
                        new __Array(new __Usual[] { "MEMOX", "C", 1, 0 }),
                        new __Array(new __Usual[] { "DRCODE", "C", 10, 0 }),
                        new __Array(new __Usual[] { "CRCODE", "C", 10, 0 }),
                        new __Array(new __Usual[] { "TRANS", "C", 20, 0 }),
                        new __Array(new __Usual[] { "BACKREF", "N", 7, 0 }),
                        new __Array(new __Usual[] { "CHILD", "C", 1, 0 }),
                        new __Array(new __Usual[] { "RECORD", "N", 10, 0 }),
                        new __Array(new __Usual[] { "REGNUM", "C", 20, 0 }),
                        new __Array(new __Usual[] { "CANDINFO", "C", 54, 0 }),
                        new __Array(new __Usual[] { "UTIL", "C", 8, 0 })
                    });
                    // UTIL at 8 is the same width as the merge file's UTIL.
                    break;

                // Number work file (OSEQ+OANO).
                case "NOF.KSH":
                    // Three fields of 10 + 7 + 1 = 18 characters, 19 bytes per record. The file
                    // has no FQ, FDT or FBRANCH.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "OSEQ", "C", 10, 0 }),
                        new __Array(new __Usual[] { "OANO", "N", 7, 0 }),
                        new __Array(new __Usual[] { "OVAR", "C", 1, 0 })
                    });
                    // OANO here keeps the O files' N 7 width.
                    break;

                // Mail merge work file (IVLET000): the merge fields the letter and label code fills.
                // The user-defined fields take type, length and decimals from GLOaPUDEF, as in
                // XMergeArray, or a ten-character text field when that array is not yet filled.
                case "USER.MERGE":
                    // All 36 fixed fields are character, the amount and the item date included.
                    // GEO1, GEO2 and GEO3 at 20, 2 and 15 match the master's FMUNTWP, FWARD and
                    // FPCT, and TRACT at 11 matches FTRACT. The user-defined fields and a fixed
                    // tail are appended after TRACT, bringing the total to 48.
                    aStruct = new __Array(new __Usual[] {
                        new __Array(new __Usual[] { "FILENUM", "C", 7, 0 }),
                        new __Array(new __Usual[] { "KEY", "C", 1, 0 }),
                        new __Array(new __Usual[] { "NAME", "C", 70, 0 }),
                        new __Array(new __Usual[] { "PREFIX", "C", 20, 0 }),
                        new __Array(new __Usual[] { "FIRSTNAME", "C", 30, 0 }),
                        new __Array(new __Usual[] { "MNAME", "C", 20, 0 }),
                        new __Array(new __Usual[] { "LASTNAME", "C", 20, 0 }),
                        new __Array(new __Usual[] { "SUFFIX", "C", 15, 0 }),
                        new __Array(new __Usual[] { "ENVNAME", "C", 50, 0 }),
                        new __Array(new __Usual[] { "TITLE", "C", 30, 0 }),
                        new __Array(new __Usual[] { "GREETING", "C", 46, 0 }),
                        new __Array(new __Usual[] { "COMPANY", "C", 70, 0 }),
                        new __Array(new __Usual[] { "ADDRESS1", "C", 40, 0 }),
                        new __Array(new __Usual[] { "ADDRESS2", "C", 34, 0 }),
                        new __Array(new __Usual[] { "CITY", "C", 20, 0 }),
                        new __Array(new __Usual[] { "STATE", "C", 2, 0 }),
                        new __Array(new __Usual[] { "ZIP", "C", 10, 0 }),
                        new __Array(new __Usual[] { "AMOUNT", "C", 12, 0 }),
                        new __Array(new __Usual[] { "TYPE", "C", 2, 0 }),
                        new __Array(new __Usual[] { "ITEMCODE", "C", 10, 0 }),
                        new __Array(new __Usual[] { "DESC", "C", 40, 0 }),
                        new __Array(new __Usual[] { "ITEMDATE", "C", 10, 0 }),
                        new __Array(new __Usual[] { "EMPLOYER", "C", 40, 0 }),
                        new __Array(new __Usual[] { "OCC", "C", 38, 0 }),
                        new __Array(new __Usual[] { "PHONE1", "C", 13, 0 }),
                        new __Array(new __Usual[] { "PHONE2", "C", 13, 0 }),
                        new __Array(new __Usual[] { "PHONE3", "C", 13, 0 }),
                        new __Array(new __Usual[] { "CELL", "C", 13, 0 }),
                        new __Array(new __Usual[] { "FAX", "C", 13, 0 }),
                        new __Array(new __Usual[] { "EMAIL1", "C", 60, 0 }),
                        new __Array(new __Usual[] { "EMAIL2", "C", 60, 0 }),
                        new __Array(new __Usual[] { "COUNTY", "C", 3, 0 }),
                        new __Array(new __Usual[] { "GEO1", "C", 20, 0 }),
                        new __Array(new __Usual[] { "GEO2", "C", 2, 0 }),
                        new __Array(new __Usual[] { "GEO3", "C", 15, 0 }),
                        new __Array(new __Usual[] { "TRACT", "C", 11, 0 })
                    });
                    // Runs exactly five times, nCnt 1 to 5, adding UDEF1 to UDEF5 in that order.
                    // NTrim gives the number without padding, so 1 becomes "UDEF1".
                    for (nCnt = 1; nCnt <= 5; nCnt++)
                    {
                        // The null test comes first and && stops there, so ALen never sees a null
                        // array. ALen of at least nCnt means the row for nCnt exists. For example,
                        // with three rows in GLOaPUDEF, UDEF1 to UDEF3 take their lengths from it
                        // and UDEF4 and UDEF5 fall to the else branch.
                        if (GLOaPUDEF != null && ALen(GLOaPUDEF) >= nCnt)
                        {
                            // The merge writes every field as text (XUseFile:GetAsString of the
                            // user-defined type), so the field is character, as long as that text.
                            AAdd(aStruct, new __Array(new __Usual[] { "UDEF" + NTrim(nCnt), "C", GLOaPUDEF[(int)nCnt - 1, 3], 0 }));
                        }
                        else
                        {
                            // The same character 10, 0 decimals that MasterUdef gives the master
                            // for a missing setting, so an unset field has the same width in both
                            // files.
                            AAdd(aStruct, new __Array(new __Usual[] { "UDEF" + NTrim(nCnt), "C", 10, 0 }));
                        }
                    }
                    // The tail follows the five UDEF rows, which the loop always adds, so UTIL is
                    // always field 42 and NIXIE field 48. Adding or removing a user-defined slot
                    // moves every tail field by one.
                    AAdd(aStruct, new __Array(new __Usual[] { "UTIL", "C", 8, 0 }));
                    AAdd(aStruct, new __Array(new __Usual[] { "POS", "C", 1, 0 }));
                    AAdd(aStruct, new __Array(new __Usual[] { "HWM", "C", 1, 0 }));
                    // DP, CHKDIGIT and CRRT are 2, 1 and 4 wide, the same as the master's FDP,
                    // FCHKDGT and FCRRT.
                    AAdd(aStruct, new __Array(new __Usual[] { "DP", "C", 2, 0 }));
                    AAdd(aStruct, new __Array(new __Usual[] { "CHKDIGIT", "C", 1, 0 }));
                    AAdd(aStruct, new __Array(new __Usual[] { "CRRT", "C", 4, 0 }));
                    // NIXIE is the last field of the merge file, character 5.
                    AAdd(aStruct, new __Array(new __Usual[] { "NIXIE", "C", 5, 0 }));
                    break;

                // Names are compared only after trimming and upper-casing. " master.ksh "
                // therefore matches MASTER.KSH, but a name with a folder in front or without its
                // extension, such as "MASTER", reaches this default.
                default:
                    // An array with no rows: ALen gives 0 and Empty is true, which is how a caller
                    // can tell an unknown name from a real structure.
                    aStruct = new __Array(new __Usual[0]);
                    break;
            }

            // The array is built new on each call and nothing keeps a copy, so a caller may change
            // it without affecting later calls.
            return aStruct;
        }

        /// <summary>
        /// The master's user-defined field n: type, length and decimals of the settings
        /// (GLOaPUDEF, filled before the start checks the structures), or the ten-character text
        /// field XFillPudef gives a blank setting when that array is not yet filled.
        /// </summary>
        private static __Array MasterUdef(uint n)
        {
            // n is expected to be 1 to 5, as the master's five calls pass it. As in the merge
            // loop, the null test comes first so ALen is never called on null, and a GLOaPUDEF
            // shorter than n gives the fallback row.
            if (GLOaPUDEF != null && ALen(GLOaPUDEF) >= n)
            {
                // Row n of GLOaPUDEF is read at index n - 1, and columns 2, 3 and 4 of that row
                // give the type, length and decimals. A numeric setting therefore keeps its type
                // and decimals here, for example "N", 10, 2 gives FUDEF2 as N 10,2. The merge file
                // instead always makes these fields character with 0 decimals.
                return new __Array(new __Usual[] { "FUDEF" + NTrim(n), GLOaPUDEF[(int)n - 1, 2], GLOaPUDEF[(int)n - 1, 3], GLOaPUDEF[(int)n - 1, 4] });
            }
            // Fallback when the settings array is null or has no row n, for example FUDEF4 when
            // GLOaPUDEF holds only three rows. It matches the merge file's own fallback width of
            // 10.
            return new __Array(new __Usual[] { "FUDEF" + NTrim(n), "C", 10, 0 });
        }
    } //  End of Class Functions
}
