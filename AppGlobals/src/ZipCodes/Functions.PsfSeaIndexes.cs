/*
 * Rebuilds a CDX index file for a data server object and leaves that new index attached to the
 * server. The server is driven by late-bound sends and instance-variable reads and writes.
 * BuildPsfCdxIndex and BuildSeaCdxIndex share the same sequence: drop the open index, delete the
 * CDX file, pick a key expression from a one-letter index code (plus, for the Sea variant, an
 * output code), hand it to an order builder, then create, commit and attach the order. Each key is
 * a KeyBlock that pairs a compiled C# lambda with the equivalent X# codeblock text. The small Key*
 * helpers supply the field reads and string conversions the lambdas are built from.
 */
using System;
using XSharp;
using XSharp.Internal;


#pragma warning disable 1591


namespace ZipCodes
{
    public static partial class Functions
    {
        /// <summary>
        /// Codeblock that runs a C# delegate in place of a compiled X# block, so the index engine
        /// can evaluate keys without a macro compiler. Each instance carries two representations of
        /// the same key: the delegate used for evaluation and the X# source text returned by
        /// ToString.
        /// </summary>
        private sealed class KeyBlock : Codeblock
        {
            /// <summary>
            /// Builds the key for the current record; it reads fields by name at call time, so its
            /// result depends on which record the work area is on when Eval runs.
            /// </summary>
            private readonly Func<__Usual> key;
            /// <summary>
            /// X# codeblock text that mirrors the delegate, kept only so ToString can return it.
            /// </summary>
            private readonly string source;

            /// <summary>
            /// Passes 0 to the Codeblock base, and Eval ignores its arguments; the block reads
            /// fields directly rather than taking parameters.
            /// </summary>
            public KeyBlock(Func<__Usual> key, string source) : base(0)
            {
                this.key = key;
                this.source = source;
            }

            /// <summary>
            /// Any arguments the caller passes are discarded; the result is whatever the key
            /// delegate builds from the current record's fields.
            /// </summary>
            public override __Usual Eval(params __Usual[] args)
            {
                return key();
            }

            /// <summary>
            /// Returns the stored codeblock text, so anything that asks the block for its text sees
            /// the X# expression rather than a delegate type name.
            /// </summary>
            public override string ToString()
            {
                return source;
            }
        }

        /// <summary>
        /// Reads the named field of the current work area and casts the usual value to string.
        /// Every field read here goes through this cast, except SANO, SCONG, SSENATE and SHOUSE,
        /// which go through KeyStr, and SDATE, which goes through KeyDate.
        /// </summary>
        private static string KeyField(string name)
        {
            return (string)XSharp.RT.Functions.__FieldGet(name);
        }

        /// <summary>
        /// Uppercases the value so the name and city parts of a key sort and seek without regard to
        /// case.
        /// </summary>
        private static string KeyUpper(string value)
        {
            return XSharp.Core.Functions.Upper(value);
        }

        /// <summary>
        /// Takes a 1-based substring: start 1 with length 15 keeps the first 15 characters of a
        /// name. Cutting to a fixed length keeps the parts that follow at a fixed offset in the
        /// key.
        /// </summary>
        private static string KeySubStr(string value, uint start, uint length)
        {
            return XSharp.Core.Functions.SubStr3(value, start, length);
        }

        /// <summary>
        /// Formats a field as a number right-justified to the given width. For example, Str of 42
        /// with width 7 gives five spaces then "42", and Str of 5 with width 2 gives " 5". Because
        /// a space sorts before a digit, " 5" sorts before "12", so numbers in these fixed widths
        /// order numerically as text.
        /// </summary>
        private static string KeyStr(string name, int length)
        {
            return XSharp.RT.Functions.Str(XSharp.RT.Functions.__FieldGet(name), length);
        }

        /// <summary>
        /// Formats a date field as eight digits in year, month, day order, so a plain text
        /// comparison of keys also orders the dates chronologically.
        /// </summary>
        private static string KeyDate(string name)
        {
            return XSharp.RT.Functions.DToS((__Date)XSharp.RT.Functions.__FieldGet(name));
        }

        /// <summary>
        /// Rebuilds the PSF index on the server and makes the new order current. cIndex chooses the
        /// key: "Z", "D", "S" and "Y" have their own keys, and any other value, including an empty
        /// string, falls through to the name-only key. The server must be an XUseFile, because it
        /// is cast to one before the order is added.
        /// </summary>
        public static void BuildPsfCdxIndex(object oIvServer, string cIndex)
        {
            // cKey is assigned on every branch of the if chain below, so it is never null when it
            // reaches AddPsfOrders.
            Codeblock cKey;
            string cTag;
            cTag = "";
            string cIndexName = "";
            // The server's open index is dropped first, before the CDX file is removed from disk
            // by name, so the build that follows starts without the old index file.
            XSharp.RT.Functions.Send(oIvServer, "DeleteOpenIndexFile");
            // The file name comes from the server's CdxFileName at call time; the same value is
            // read again below for AddPsfOrders and SetIndex.
            XDelAnyFile((string)XSharp.RT.Functions.IVarGet(oIvServer, "CdxFileName"));
            // Copies the server's DatFileName into its FileDesc before any order is built.
            XSharp.RT.Functions.IVarPut(oIvServer, "FileDesc", XSharp.RT.Functions.IVarGet(oIvServer, "DatFileName"));
            // The order name is derived from the same code that selects the key, and it is used
            // later by SetOrder to activate the new tag.
            cIndexName = XPsfOrdName(cIndex);
            // The letter codes are compared with the runtime's string equality, one branch after
            // another; the first match wins.
            if (XSharp.RT.Functions.__StringEquals(cIndex, "Z"))
            {
                // Zip *****************************************************************
                cKey = new KeyBlock(() => KeyField("ZIP") + KeyUpper(KeyField("FULLNAME")) + KeyField("FILENUM") + KeyField("POS"),
                    " { || _FIELD->ZIP + Upper(_FIELD->FULLNAME) + _FIELD->FILENUM + _FIELD->POS }");
                // The ZIP order starts with the raw ZIP field, then the uppercased full name.
                // FILENUM and POS come last, so records with the same zip and name are ordered by
                // those two fields.
                cTag = "ZIP+Upper(FULLNAME)+FILENUM+POS";
            }
            else if (XSharp.RT.Functions.__StringEquals(cIndex, "D"))
            {
                // Zip *****************************************************************
                cKey = new KeyBlock(() => GetAdcGroup(KeyField("ZIP")) + KeyField("ZIP") + KeyUpper(KeyField("NAME")) + KeyField("FILENUM") + KeyField("POS"),
                    " { || ADCOrd(_FIELD->ZIP) + _FIELD->ZIP + Upper(_FIELD->NAME) + _FIELD->FILENUM + _FIELD->POS }");
                // The GetAdcGroup result for ZIP goes in front of ZIP itself, so records are
                // grouped by that value first and by zip inside each group. The key lambda reads
                // NAME here, while the tag text names FULLNAME.
                cTag = "ADCOrd(ZIP)+ZIP+Upper(FULLNAME)+FILENUM+POS";
            }
            else if (XSharp.RT.Functions.__StringEquals(cIndex, "S"))
            {
                // State, Zip *********************************************************
                cKey = new KeyBlock(() => KeyUpper(KeyField("STATE")) + KeyUpper(KeyField("ZIP")) + KeyUpper(KeyField("NAME")) + KeyField("FILENUM") + KeyField("POS"),
                    " { || Upper(_FIELD->STATE) + Upper(_FIELD->ZIP) + Upper(_FIELD->NAME) + _FIELD->FILENUM + _FIELD->POS }");
                // The state and zip parts are both uppercased before the name; the key lambda
                // reads NAME, and the tag text is a separate string.
                cTag = "STATE+ZIP+Upper(FULLNAME)+FILENUM+POS";
            }
            else if (XSharp.RT.Functions.__StringEquals(cIndex, "Y"))
            {
                // City, State, Name *****************************************************
                cKey = new KeyBlock(() => KeyField("STATE") + KeyUpper(KeyField("CITY") + KeyField("FULLNAME")) + KeyField("FILENUM") + KeyField("POS"),
                    " { || _FIELD->STATE + Upper(_FIELD->CITY + _FIELD->FULLNAME) + _FIELD->FILENUM + _FIELD->POS }");
                // In this order, state comes first, then city and full name uppercased together as
                // one string, then FILENUM and POS.
                cTag = "STATE+Upper(CITY+FULLNAME)+FILENUM+POS";
            }
            else
            {
                // Default key used for any code not matched above: uppercased full name followed
                // by FILENUM and POS.
                cKey = new KeyBlock(() => KeyUpper(KeyField("FULLNAME")) + KeyField("FILENUM") + KeyField("POS"),
                    " { || Upper(_FIELD->FULLNAME) + _FIELD->FILENUM + _FIELD->POS }");
                cTag = "Upper(FULLNAME)+FILENUM+POS";
            }
            // The new order is registered against the CDX path, with the key block, the tag text
            // and the order name. The cast throws InvalidCastException if the server is not an
            // XUseFile.
            OrderIndexBuilder.AddPsfOrders((XUseFile)oIvServer, (string)XSharp.RT.Functions.IVarGet(oIvServer, "CdxFileName"), cKey, cTag, cIndexName);
            // CreateOrder runs after AddPsfOrders has supplied the key and tag, and before the
            // commit and attach steps below.
            XSharp.RT.Functions.Send(oIvServer, "CreateOrder");
            // Committed before SetIndex reopens the CDX file from disk.
            XSharp.RT.Functions.Send(oIvServer, "Commit");
            // Attaches the freshly written CDX file to the server by the same CdxFileName that was
            // deleted above.
            XSharp.RT.Functions.Send(oIvServer, "SetIndex", XSharp.RT.Functions.IVarGet(oIvServer, "CdxFileName"));
            // Selects the order named by XPsfOrdName, so the server reads in the new key's
            // sequence once this returns.
            XSharp.RT.Functions.Send(oIvServer, "SetOrder", cIndexName);
        }

        /// <summary>
        /// Rebuilds the Sea index: cIndex picks the leading fields of the key, and cOutput picks
        /// how the name part is formed. With cOutput "W", the name part is SSEP followed by a
        /// truncated SNAME, uppercased together. Any other cOutput uses the whole SNAME uppercased.
        /// Every key ends with SANO at width 7, then STYPE, then SDATE, so these fields break ties
        /// between records whose leading parts are equal.
        /// </summary>
        public static void BuildSeaCdxIndex(object oIvServer, string cIndex, string cOutput)
        {
            // Starts as null and stays null, with cTag left empty, when cIndex matches none of the
            // codes below; those values are passed to Seaxxx unchanged.
            Codeblock cKey = null;
            string cTag;

            cTag = "";

            string cIndexName = "";

            // Same preparation as the PSF builder: drop the open index, delete the CDX file, then
            // set FileDesc from DatFileName.
            XSharp.RT.Functions.Send(oIvServer, "DeleteOpenIndexFile");
            XDelAnyFile((string)XSharp.RT.Functions.IVarGet(oIvServer, "CdxFileName"));
            XSharp.RT.Functions.IVarPut(oIvServer, "FileDesc", XSharp.RT.Functions.IVarGet(oIvServer, "DatFileName"));

            // The order name is computed before the key is chosen, so it does not depend on
            // cOutput.
            cIndexName = XSeaOrdname(cIndex);
            // Instr tests whether cIndex occurs inside "AN", so "A", "N" and "AN" all select the
            // name-first key. This test runs before the exact letter comparisons that follow.
            if (XSharp.Core.Functions.Instr(cIndex, "AN"))
            {
                // Name for new file (Upper Case) ***************************************
                if (XSharp.RT.Functions.__StringEquals(cOutput, "W"))
                {
                    // With
                    cKey = new KeyBlock(() => KeyUpper(KeyField("SSEP") + KeySubStr(KeyField("SNAME"), 1, 15)) + KeyStr("SANO", 7) + KeyField("STYPE") + KeyDate("SDATE"),
                        " { || Upper( _FIELD->SSEP + SubStr(_FIELD->SNAME,1,15) ) + Str(_FIELD->SANO,7) + _FIELD->STYPE + DToS(_FIELD->SDATE) }");
                    // With SSEP: SSEP followed by the first 15 characters of SNAME, uppercased as
                    // one string, then the common SANO, STYPE, SDATE tail.
                    cTag = "Upper(SSEP+SubStr(SNAME,1,15))+STR(SANO,7)+STYPE+DToS(SDATE)";
                }
                else
                {
                    // Without
                    cKey = new KeyBlock(() => KeyUpper(KeyField("SNAME")) + KeyStr("SANO", 7) + KeyField("STYPE") + KeyDate("SDATE"),
                        " { || Upper( _FIELD->SNAME) + Str(_FIELD->SANO,7) + _FIELD->STYPE + DToS(_FIELD->SDATE) }");
                    // Without SSEP: the whole SNAME uppercased, so the name is not cut to 15
                    // characters.
                    cTag = "Upper(SNAME)+STR(SANO,7)+STYPE+DToS(SDATE)";
                }
            }
            else if (XSharp.RT.Functions.__StringEquals(cIndex, "Z"))
            {
                // Zip *****************************************************************
                if (XSharp.RT.Functions.__StringEquals(cOutput, "W"))
                {
                    // With
                    cKey = new KeyBlock(() => KeyField("SZIP") + KeyUpper(KeyField("SSEP") + KeySubStr(KeyField("SNAME"), 1, 15)) + KeyStr("SANO", 7) + KeyField("STYPE") + KeyDate("SDATE"),
                        " { || _FIELD->SZIP+ Upper( _FIELD->SSEP + SubStr(_FIELD->SNAME,1,15)) + Str(_FIELD->SANO,7) + _FIELD->STYPE + DToS(_FIELD->SDATE) }");
                    // Zip order: SZIP is used as stored, not uppercased, and leads the name part.
                    cTag = "SZIP+Upper(SSEP+SubStr(SNAME,1,15))+STR(SANO,7)+STYPE+DToS(SDATE)";
                }
                else
                {
                    // Without
                    cKey = new KeyBlock(() => KeyField("SZIP") + KeyUpper(KeyField("SNAME")) + KeyStr("SANO", 7) + KeyField("STYPE") + KeyDate("SDATE"),
                        " { || _FIELD->SZIP+ Upper( _FIELD->SNAME) + Str(_FIELD->SANO,7) + _FIELD->STYPE + DToS(_FIELD->SDATE) }");
                    // Same zip lead with the untruncated name.
                    cTag = "SZIP+Upper(SNAME)+STR(SANO,7)+STYPE+DToS(SDATE)";
                }
            }
            else if (XSharp.RT.Functions.__StringEquals(cIndex, "D"))
            {
                // Zip *****************************************************************
                if (XSharp.RT.Functions.__StringEquals(cOutput, "W"))
                {
                    // With
                    cKey = new KeyBlock(() => GetAdcGroup(KeyField("SZIP")) + KeyField("SZIP") + KeyUpper(KeyField("SSEP") + KeySubStr(KeyField("SNAME"), 1, 15)) + KeyStr("SANO", 7) + KeyField("STYPE") + KeyDate("SDATE"),
                        " { || ADCOrd(_FIELD->SZIP) + _FIELD->SZIP + Upper( _FIELD->SSEP + SubStr(_FIELD->SNAME,1,15)) + Str(_FIELD->SANO,7) + _FIELD->STYPE + DToS(_FIELD->SDATE) }");
                    // As in the PSF "D" order, the GetAdcGroup result for SZIP goes in front of
                    // SZIP, so records are grouped by that value before the zip.
                    cTag = "ADCOrd(SZIP)+SZIP+Upper(SSEP+SubStr(SNAME,1,15))+STR(SANO,7)+STYPE+DToS(SDATE)";
                }
                else
                {
                    // Without
                    cKey = new KeyBlock(() => GetAdcGroup(KeyField("SZIP")) + KeyField("SZIP") + KeyUpper(KeyField("SNAME")) + KeyStr("SANO", 7) + KeyField("STYPE") + KeyDate("SDATE"),
                        " { || ADCOrd(_FIELD->SZIP) + _FIELD->SZIP + Upper( _FIELD->SNAME) + Str(_FIELD->SANO,7) + _FIELD->STYPE + DToS(_FIELD->SDATE) }");
                    // Grouped zip order without SSEP; only the name part differs from the branch
                    // above.
                    cTag = "ADCOrd(SZIP)+SZIP+Upper(SNAME)+STR(SANO,7)+STYPE+DToS(SDATE)";
                }
            }
            else if (XSharp.RT.Functions.__StringEquals(cIndex, "S"))
            {
                // State, Zip *********************************************************
                if (XSharp.RT.Functions.__StringEquals(cOutput, "W"))
                {
                    // With
                    cKey = new KeyBlock(() => KeyField("SSTATE") + KeyField("SZIP") + KeyUpper(KeyField("SSEP") + KeySubStr(KeyField("SNAME"), 1, 15)) + KeyStr("SANO", 7) + KeyField("STYPE") + KeyDate("SDATE"),
                        " { || _FIELD->SSTATE+_FIELD->SZIP+ Upper( _FIELD->SSEP + SubStr( _FIELD->SNAME,1,15) )  + Str(_FIELD->SANO,7) + _FIELD->STYPE + DToS(_FIELD->SDATE) }");
                    // State then zip, both as stored, ahead of the name part.
                    cTag = "SSTATE+SZIP+Upper(SSEP+SubStr(SNAME,1,15))+STR(SANO,7)+STYPE+DToS(SDATE)";
                }
                else
                {
                    // Without
                    cKey = new KeyBlock(() => KeyField("SSTATE") + KeyField("SZIP") + KeyUpper(KeyField("SNAME")) + KeyStr("SANO", 7) + KeyField("STYPE") + KeyDate("SDATE"),
                        " { || _FIELD->SSTATE+_FIELD->SZIP+ Upper( _FIELD->SNAME) + Str(_FIELD->SANO,7) + _FIELD->STYPE + DToS(_FIELD->SDATE) }");
                    // State and zip lead, followed by the full uppercased SNAME.
                    cTag = "SSTATE+SZIP+Upper(SNAME)+STR(SANO,7)+STYPE+DToS(SDATE)";
                }
            }
            else if (XSharp.RT.Functions.__StringEquals(cIndex, "C"))
            {
                // State, County ******************************************************
                if (XSharp.RT.Functions.__StringEquals(cOutput, "W"))
                {
                    // With
                    cKey = new KeyBlock(() => KeyField("SSTATE") + KeyField("SCOUNTY") + KeyUpper(KeyField("SSEP") + KeySubStr(KeyField("SNAME"), 1, 15)) + KeyStr("SANO", 7) + KeyField("STYPE") + KeyDate("SDATE"),
                        " { || _FIELD->SSTATE + _FIELD->SCOUNTY + Upper( _FIELD->SSEP + SubStr( _FIELD->SNAME,1,15) )  + Str(_FIELD->SANO,7) + _FIELD->STYPE + DToS(_FIELD->SDATE) }");
                    // State then county ahead of the name part.
                    cTag = "SSTATE+SCOUNTY+Upper(SSEP+SubStr(SNAME,1,15))+STR(SANO,7)+STYPE+DToS(SDATE)";
                }
                else
                {
                    // Without
                    cKey = new KeyBlock(() => KeyField("SSTATE") + KeyField("SCOUNTY") + KeyUpper(KeyField("SNAME")) + KeyStr("SANO", 7) + KeyField("STYPE") + KeyDate("SDATE"),
                        " { || _FIELD->SSTATE + _FIELD->SCOUNTY + Upper( _FIELD->SNAME) + Str(_FIELD->SANO,7) + _FIELD->STYPE + DToS(_FIELD->SDATE) }");
                    // State and county lead, followed by the full name.
                    cTag = "SSTATE+SCOUNTY+Upper(SNAME)+STR(SANO,7)+STYPE+DToS(SDATE)";
                }
            }
            else if (XSharp.RT.Functions.__StringEquals(cIndex, "Y"))
            {
                // State, City********************************************************
                if (XSharp.RT.Functions.__StringEquals(cOutput, "W"))
                {
                    // With
                    cKey = new KeyBlock(() => KeyField("SSTATE") + KeyUpper(KeyField("SCITY") + KeyField("SSEP") + KeySubStr(KeyField("SNAME"), 1, 15)) + KeyStr("SANO", 7) + KeyField("STYPE") + KeyDate("SDATE"),
                        " { || _FIELD->SSTATE + Upper( _FIELD->SCITY + _FIELD->SSEP + SubStr( _FIELD->SNAME,1,15) )  + Str(_FIELD->SANO,7) + _FIELD->STYPE + DToS(_FIELD->SDATE) }");
                    // Only the state stays outside Upper; city, SSEP and the 15-character name are
                    // uppercased together as one string.
                    cTag = "SSTATE+Upper(SCITY+SSEP+SubStr(SNAME,1,15))+STR(SANO,7)+STYPE+DToS(SDATE)";
                }
                else
                {
                    // Without
                    cKey = new KeyBlock(() => KeyField("SSTATE") + KeyUpper(KeyField("SCITY") + KeyField("SNAME")) + KeyStr("SANO", 7) + KeyField("STYPE") + KeyDate("SDATE"),
                        " { || _FIELD->SSTATE + Upper( _FIELD->SCITY + _FIELD->SNAME) + Str(_FIELD->SANO,7) + _FIELD->STYPE + DToS(_FIELD->SDATE) }");
                    // City and the full SNAME are uppercased together, right after the state.
                    cTag = "SSTATE+Upper(SCITY+SNAME)+STR(SANO,7)+STYPE+DToS(SDATE)";
                }
            }
            else if (XSharp.RT.Functions.__StringEquals(cIndex, "M"))
            {
                // State, County, Section *********************************************
                if (XSharp.RT.Functions.__StringEquals(cOutput, "W"))
                {
                    // With
                    cKey = new KeyBlock(() => KeyField("SSTATE") + KeyField("SCOUNTY") + KeySubStr(KeyField("SGEO"), 1, 20) + KeyUpper(KeyField("SSEP") + KeySubStr(KeyField("SNAME"), 1, 10)) + KeyStr("SANO", 7) + KeyField("STYPE") + KeyDate("SDATE"),
                        " { || _FIELD->SSTATE + _FIELD->SCOUNTY + SubStr( _FIELD->SGEO,1,20) + Upper( _FIELD->SSEP + SubStr(_FIELD->SNAME,1,10)) + Str(_FIELD->SANO,7) + _FIELD->STYPE + DToS(_FIELD->SDATE) }");
                    // The first 20 characters of SGEO follow state and county, and the name here
                    // is cut to 10 characters, not 15. The tag text is its own literal and
                    // includes an _FIELD-> prefix on SSEP.
                    cTag = "SSTATE+SCOUNTY+SubStr(SGEO,1,20)+ Upper( _FIELD->SSEP+SubStr(SNAME,1,10))+STR(SANO,7)+STYPE+DToS(SDATE)";
                }
                else
                {
                    // Without
                    cKey = new KeyBlock(() => KeyField("SSTATE") + KeyField("SCOUNTY") + KeySubStr(KeyField("SGEO"), 1, 20) + KeyUpper(KeyField("SNAME")) + KeyStr("SANO", 7) + KeyField("STYPE") + KeyDate("SDATE"),
                        " { || _FIELD->SSTATE + _FIELD->SCOUNTY + SubStr( _FIELD->SGEO,1,20)+ Upper( _FIELD->SNAME) + Str(_FIELD->SANO,7) + _FIELD->STYPE + DToS(_FIELD->SDATE) }");
                    // Same 20-character SGEO slice, with the untruncated name.
                    cTag = "SSTATE+SCOUNTY+SubStr(SGEO,1,20)+Upper(SNAME)+STR(SANO,7)+STYPE+DToS(SDATE)";
                }
            }
            else if (XSharp.RT.Functions.__StringEquals(cIndex, "W"))
            {
                // State, County, Section C(22) ****************************************
                if (XSharp.RT.Functions.__StringEquals(cOutput, "W"))
                {
                    // With
                    cKey = new KeyBlock(() => KeyField("SSTATE") + KeyField("SCOUNTY") + KeySubStr(KeyField("SGEO"), 1, 22) + KeyUpper(KeyField("SSEP") + KeySubStr(KeyField("SNAME"), 1, 10)) + KeyStr("SANO", 7) + KeyField("STYPE") + KeyDate("SDATE"),
                        " { || _FIELD->SSTATE + _FIELD->SCOUNTY + SubStr( _FIELD->SGEO,1,22)+ Upper( _FIELD->SSEP + SubStr(_FIELD->SNAME,1,10)) + Str(_FIELD->SANO,7) + _FIELD->STYPE + DToS(_FIELD->SDATE) }");
                    // Differs from the "M" order only in slicing 22 characters of SGEO instead of
                    // 20.
                    cTag = "SSTATE+SCOUNTY+SubStr(SGEO,1,22)+ Upper( _FIELD->SSEP+SubStr(SNAME,1,10))+STR(SANO,7)+STYPE+DToS(SDATE)";
                }
                else
                {
                    // Without
                    cKey = new KeyBlock(() => KeyField("SSTATE") + KeyField("SCOUNTY") + KeySubStr(KeyField("SGEO"), 1, 22) + KeyUpper(KeyField("SNAME")) + KeyStr("SANO", 7) + KeyField("STYPE") + KeyDate("SDATE"),
                        " { || _FIELD->SSTATE + _FIELD->SCOUNTY + SubStr( _FIELD->SGEO,1,22)+ Upper( _FIELD->SNAME) + Str(_FIELD->SANO,7) + _FIELD->STYPE + DToS(_FIELD->SDATE) }");
                    // 22-character SGEO slice with the full name.
                    cTag = "SSTATE+SCOUNTY+SubStr(SGEO,1,22)+Upper(SNAME)+STR(SANO,7)+STYPE+DToS(SDATE)";
                }
            }
            else if (XSharp.RT.Functions.__StringEquals(cIndex, "P"))
            {
                // Range *********************************************************
                if (XSharp.RT.Functions.__StringEquals(cOutput, "W"))
                {
                    // With
                    cKey = new KeyBlock(() => KeyField("SSTATE") + KeyField("SCOUNTY") + KeyField("SGEO") + KeyUpper(KeyField("SSEP") + KeySubStr(KeyField("SNAME"), 1, 10)) + KeyStr("SANO", 7) + KeyField("STYPE") + KeyDate("SDATE"),
                        " { || _FIELD->SSTATE + _FIELD->SCOUNTY + _FIELD->SGEO + Upper( _FIELD->SSEP + SubStr(_FIELD->SNAME,1,10)) + Str(_FIELD->SANO,7) + _FIELD->STYPE + DToS(_FIELD->SDATE) }");
                    // The whole SGEO field is used here with no slice, and the name is cut to 10
                    // characters.
                    cTag = "SSTATE+SCOUNTY+SGEO+Upper(SSEP+SubStr(SNAME,1,10))+STR(SANO,7)+STYPE+DToS(SDATE)";
                }
                else
                {
                    // Without
                    cKey = new KeyBlock(() => KeyField("SSTATE") + KeyField("SCOUNTY") + KeyField("SGEO") + KeyUpper(KeyField("SNAME")) + KeyStr("SANO", 7) + KeyField("STYPE") + KeyDate("SDATE"),
                        " { || _FIELD->SSTATE + _FIELD->SCOUNTY + _FIELD->SGEO + Upper( _FIELD->SNAME) + Str(_FIELD->SANO,7) + _FIELD->STYPE + DToS(_FIELD->SDATE) }");
                    // Whole SGEO with the full name.
                    cTag = "SSTATE+SCOUNTY+SGEO+Upper(SNAME)+STR(SANO,7)+STYPE+DToS(SDATE)";
                }
            }
            else if (XSharp.RT.Functions.__StringEquals(cIndex, "T"))
            {
                // State, County, Township *********************************************
                if (XSharp.RT.Functions.__StringEquals(cOutput, "W"))
                {
                    // With
                    cKey = new KeyBlock(() => KeyField("SSTATE") + KeyField("SCOUNTY") + KeyField("STRACT") + KeyUpper(KeyField("SSEP") + KeySubStr(KeyField("SNAME"), 1, 15)) + KeyStr("SANO", 7) + KeyField("STYPE") + KeyDate("SDATE"),
                        " { || _FIELD->SSTATE + _FIELD->SCOUNTY + _FIELD->STRACT + Upper(_FIELD->SSEP + SubStr(_FIELD->SNAME,1,15)) + Str(_FIELD->SANO,7) + _FIELD->STYPE + DToS(_FIELD->SDATE) }");
                    // STRACT follows state and county, and the name returns to 15 characters.
                    cTag = "SSTATE+SCOUNTY+STRACT+Upper(SSEP+SubStr(SNAME,1,15))+STR(SANO,7)+STYPE+DToS(SDATE)";
                }
                else
                {
                    // Without
                    cKey = new KeyBlock(() => KeyField("SSTATE") + KeyField("SCOUNTY") + KeyField("STRACT") + KeyUpper(KeyField("SNAME")) + KeyStr("SANO", 7) + KeyField("STYPE") + KeyDate("SDATE"),
                        " { || _FIELD->SSTATE + _FIELD->SCOUNTY + _FIELD->STRACT + Upper( _FIELD->SNAME) + Str(_FIELD->SANO,7) + _FIELD->STYPE + DToS(_FIELD->SDATE) }");
                    // State, county and STRACT lead, then the full name.
                    cTag = "SSTATE+SCOUNTY+STRACT+Upper(SNAME)+STR(SANO,7)+STYPE+DToS(SDATE)";
                }
            }
            else if (XSharp.RT.Functions.__StringEquals(cIndex, "B"))
            {
                // State, County, Township, Block **************************************
                if (XSharp.RT.Functions.__StringEquals(cOutput, "W"))
                {
                    // With
                    cKey = new KeyBlock(() => KeyField("SSTATE") + KeyField("SCOUNTY") + KeyField("STRACT") + KeyField("SBLOCK") + KeyUpper(KeyField("SSEP") + KeySubStr(KeyField("SNAME"), 1, 15)) + KeyStr("SANO", 7) + KeyField("STYPE") + KeyDate("SDATE"),
                        " { || _FIELD->SSTATE + _FIELD->SCOUNTY + _FIELD->STRACT + _FIELD->SBLOCK + Upper( _FIELD->SSEP + SubStr( _FIELD->SNAME,1,15) )  + Str(_FIELD->SANO,7) + _FIELD->STYPE + DToS(_FIELD->SDATE) }");
                    // Extends the "T" order with SBLOCK after STRACT.
                    cTag = "SSTATE+SCOUNTY+STRACT+SBLOCK+Upper(SSEP+SubStr(SNAME,1,15))+STR(SANO,7)+STYPE+DToS(SDATE)";
                }
                else
                {
                    // Without
                    cKey = new KeyBlock(() => KeyField("SSTATE") + KeyField("SCOUNTY") + KeyField("STRACT") + KeyField("SBLOCK") + KeyUpper(KeyField("SNAME")) + KeyStr("SANO", 7) + KeyField("STYPE") + KeyDate("SDATE"),
                        " { || _FIELD->SSTATE + _FIELD->SCOUNTY + _FIELD->STRACT + _FIELD->SBLOCK + Upper( _FIELD->SNAME) + Str(_FIELD->SANO,7) + _FIELD->STYPE + DToS(_FIELD->SDATE) }");
                    // State, county, STRACT and SBLOCK lead, then the full name.
                    cTag = "SSTATE+SCOUNTY+STRACT+SBLOCK+Upper(SNAME)+STR(SANO,7)+STYPE+DToS(SDATE)";
                }
            }
            else if (XSharp.RT.Functions.__StringEquals(cIndex, "4"))
            {
                // ZipCode, Section4 ******************************************************
                if (XSharp.RT.Functions.__StringEquals(cOutput, "W"))
                {
                    // With
                    cKey = new KeyBlock(() => KeyField("SU4") + KeyUpper(KeyField("SSEP") + KeySubStr(KeyField("SNAME"), 1, 15)) + KeyStr("SANO", 7) + KeyField("STYPE") + KeyDate("SDATE"),
                        " { || _FIELD->SU4 + Upper( _FIELD->SSEP + SubStr( _FIELD->SNAME,1,15) )  + Str(_FIELD->SANO,7) + _FIELD->STYPE + DToS(_FIELD->SDATE) }");
                    // SU4 leads alone, with no state prefix.
                    cTag = "SU4+Upper(SSEP+SubStr(SNAME,1,15))+STR(SANO,7)+STYPE+DToS(SDATE)";
                }
                else
                {
                    // Without
                    cKey = new KeyBlock(() => KeyField("SU4") + KeyUpper(KeyField("SNAME")) + KeyStr("SANO", 7) + KeyField("STYPE") + KeyDate("SDATE"),
                        " { || _FIELD->SU4 + Upper( _FIELD->SNAME) + Str(_FIELD->SANO,7) + _FIELD->STYPE + DToS(_FIELD->SDATE) }");
                    // SU4 followed by the full uppercased name.
                    cTag = "SU4+Upper(SNAME)+STR(SANO,7)+STYPE+DToS(SDATE)";
                }
            }
            else if (XSharp.RT.Functions.__StringEquals(cIndex, "F"))
            {
                // nc, cclerk, Name *******************************************************
                if (XSharp.RT.Functions.__StringEquals(cOutput, "W"))
                {
                    // With
                    cKey = new KeyBlock(() => KeyField("SSTATE") + KeyStr("SCONG", 2) + KeyUpper(KeyField("SSEP") + KeySubStr(KeyField("SNAME"), 1, 15)) + KeyStr("SANO", 7) + KeyField("STYPE") + KeyDate("SDATE"),
                        " { || _FIELD->SSTATE + Str(_FIELD->SCONG,2)+ Upper( _FIELD->SSEP + SubStr( _FIELD->SNAME,1,15) )  + Str(_FIELD->SANO,7) + _FIELD->STYPE + DToS(_FIELD->SDATE) }");
                    // SCONG goes through Str at width 2 after the state. For example, 5 becomes "
                    // 5", which sorts ahead of "12".
                    cTag = "SSTATE + Str(SCONG,2)+Upper(SSEP+SubStr(SNAME,1,15))+STR(SANO,7)+STYPE+DToS(SDATE)";
                }
                else
                {
                    // Without
                    cKey = new KeyBlock(() => KeyField("SSTATE") + KeyStr("SCONG", 2) + KeyUpper(KeyField("SNAME")) + KeyStr("SANO", 7) + KeyField("STYPE") + KeyDate("SDATE"),
                        " { || _FIELD->SSTATE + Str(_FIELD->SCONG,2)+ Upper( _FIELD->SNAME) + Str(_FIELD->SANO,7) + _FIELD->STYPE + DToS(_FIELD->SDATE) }");
                    // Same state and two-character SCONG prefix with the full name.
                    cTag = "SSTATE + Str(SCONG,2)+Upper(SNAME)+STR(SANO,7)+STYPE+DToS(SDATE)";
                }
            }
            else if (XSharp.RT.Functions.__StringEquals(cIndex, "E"))
            {
                // nc, senate, Name *******************************************************
                if (XSharp.RT.Functions.__StringEquals(cOutput, "W"))
                {
                    // With
                    cKey = new KeyBlock(() => KeyField("SSTATE") + KeyStr("SSENATE", 2) + KeyUpper(KeyField("SSEP") + KeySubStr(KeyField("SNAME"), 1, 15)) + KeyStr("SANO", 7) + KeyField("STYPE") + KeyDate("SDATE"),
                        " { || _FIELD->SSTATE + Str(_FIELD->SSENATE,2)+ Upper( _FIELD->SSEP + SubStr( _FIELD->SNAME,1,15) )  + Str(_FIELD->SANO,7) + _FIELD->STYPE + DToS(_FIELD->SDATE) }");
                    // Same layout as the "F" order, with SSENATE at width 2 in place of SCONG.
                    cTag = "SSTATE + Str(SSENATE,2)+Upper(SSEP+SubStr(SNAME,1,15))+STR(SANO,7)+STYPE+DToS(SDATE)";
                }
                else
                {
                    // Without
                    cKey = new KeyBlock(() => KeyField("SSTATE") + KeyStr("SSENATE", 2) + KeyUpper(KeyField("SNAME")) + KeyStr("SANO", 7) + KeyField("STYPE") + KeyDate("SDATE"),
                        " { || _FIELD->SSTATE + Str(_FIELD->SSENATE,2)+ Upper( _FIELD->SNAME) + Str(_FIELD->SANO,7) + _FIELD->STYPE + DToS(_FIELD->SDATE) }");
                    // State and SSENATE at width 2, then the full name.
                    cTag = "SSTATE + Str(SSENATE,2)+Upper(SNAME)+STR(SANO,7)+STYPE+DToS(SDATE)";
                }
            }
            else if (XSharp.RT.Functions.__StringEquals(cIndex, "H"))
            {
                // nc, house, Name *******************************************************
                if (XSharp.RT.Functions.__StringEquals(cOutput, "W"))
                {
                    // With
                    cKey = new KeyBlock(() => KeyField("SSTATE") + KeyStr("SHOUSE", 3) + KeyUpper(KeyField("SSEP") + KeySubStr(KeyField("SNAME"), 1, 15)) + KeyStr("SANO", 7) + KeyField("STYPE") + KeyDate("SDATE"),
                        " { || _FIELD->SSTATE + Str(_FIELD->SHOUSE,3)+ Upper( _FIELD->SSEP + SubStr( _FIELD->SNAME,1,15) )  + Str(_FIELD->SANO,7) + _FIELD->STYPE + DToS(_FIELD->SDATE) }");
                    // SHOUSE is formatted at width 3, one wider than the other district fields.
                    // For example, 7 becomes "  7" and sorts before "101".
                    cTag = "SSTATE + Str(SHOUSE,3)+Upper(SSEP+SubStr(SNAME,1,15))+STR(SANO,7)+STYPE+DToS(SDATE)";
                }
                else
                {
                    // Without
                    cKey = new KeyBlock(() => KeyField("SSTATE") + KeyStr("SHOUSE", 3) + KeyUpper(KeyField("SNAME")) + KeyStr("SANO", 7) + KeyField("STYPE") + KeyDate("SDATE"),
                        " { || _FIELD->SSTATE + Str(_FIELD->SHOUSE,3)+ Upper( _FIELD->SNAME) + Str(_FIELD->SANO,7) + _FIELD->STYPE + DToS(_FIELD->SDATE) }");
                    // State and SHOUSE at width 3, then the full name.
                    cTag = "SSTATE + Str(SHOUSE,3)+Upper(SNAME)+STR(SANO,7)+STYPE+DToS(SDATE)";
                }
            }
            // Hands the chosen key block, tag text and order name to Seaxxx for the CDX path. The
            // cast requires the server to be an XUseFile.
            Seaxxx((XUseFile)oIvServer, (string)XSharp.RT.Functions.IVarGet(oIvServer, "CdxFileName"), cKey, cTag, cIndexName);
            // CreateOrder and Commit follow in the same order as in the PSF builder.
            XSharp.RT.Functions.Send(oIvServer, "CreateOrder");
            XSharp.RT.Functions.Send(oIvServer, "Commit");

            // Reattaches the rebuilt CDX file. Unlike the PSF builder, no SetOrder call follows
            // here.
            XSharp.RT.Functions.Send(oIvServer, "SetIndex", XSharp.RT.Functions.IVarGet(oIvServer, "CdxFileName"));
        }
    }
}
