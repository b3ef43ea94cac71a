/*
 * Registers the sort orders for a master table on a data server, all stored in one compound index
 * file. The mode byte and several global settings decide which orders are added. Each order is an
 * XOrderSpec that pairs two things: a key expression kept as text with a lambda that computes the
 * same key, and a FOR condition kept as text with a lambda that tests it. The spec also gets
 * descriptions before it is passed to OrderListAdd. The private helpers at the end read fields and
 * the deleted flag through the runtime, so every lambda works on whichever record is current when
 * the server evaluates it.
 */
using System;
using XSharp;
using static XSharp.Core.Functions;

using solreTor.bServer;
using solreTor.bBrowser;

namespace ZipCodes
{
    internal static partial class IndexBuilder
    {

        #region IvMaster
        /// <summary>
        /// Adds every sort order for the master file to oIvServer, each stored in the index file
        /// CdxFileName. nParAct picks the set: 2 and any value of 9 or more add nothing, 5 adds
        /// only the file number order, 8 adds file number and name only, and 0, 1, 3, 4, 6 and 7
        /// add the full set plus the extras for that value.
        /// </summary>
        internal static void IVMASTER(XUseFile oIvServer, string CdxFileName, Byte nParAct)
        {
            // The check keeps 2 and everything from 9 up out of the block, so 7 and 8 reach the
            // tests further down that pick which orders those modes get.
            if (nParAct != 2 && nParAct < 9)
            {
                // cExp holds the key text stored with the order. The lambda in the block computes
                // the same key in code, and the quoted string after it is the block's source form.
                // All three describe one key, so if one of them changes, the other two must change
                // to match.
                String cExp = "FANO";
                // FILE keys every record that is not deleted by FANO. It is the only order that
                // mode 5 gets before the check below returns.
                XOrderSpec oOrdSet = new XOrderSpec("FILE", CdxFileName, cExp, Block(new CodeBlockExpression(() => FieldValue("FANO"), " { || _FIELD->FANO }")));
                // ForCond is the text of the filter and ForBlock is the lambda that applies it.
                // Each order below sets both, and the two must express the same test.
                oOrdSet.ForCond = "! DELETED()";
                oOrdSet.ForBlock = Block(new CodeBlockExpression(() => NotDeleted(), " { || ! DELETED() }"));
                oOrdSet.FileDesc = CdxFileName;
                oOrdSet.OrderDesc = "File Number";
                // OrderListAdd takes the finished spec. oOrdSet is then reassigned with new for
                // the next order instead of being edited, so a spec that was already added is not
                // changed afterwards.
                oIvServer.OrderListAdd(oOrdSet);
                // Mode 5 stops here, so only the FILE order exists for it.
                if (nParAct != 5)
                {
                    // The name key is upper-cased, so two lookup values that differ only in letter
                    // case, such as "abc" and "ABC", get the same key and sort together.
                    cExp = "Upper(FLOOKUP)";
                    oOrdSet = new XOrderSpec("NAME", CdxFileName, cExp, Block(new CodeBlockExpression(() => Upper(FieldValue("FLOOKUP")), " { || Upper( _FIELD->FLOOKUP) }")));
                    oOrdSet.ForCond = "! DELETED()";
                    oOrdSet.ForBlock = Block(new CodeBlockExpression(() => NotDeleted(), " { || ! DELETED() }"));
                    oOrdSet.FileDesc = CdxFileName;
                    oOrdSet.OrderDesc = "Name";
                    oIvServer.OrderListAdd(oOrdSet);
                    // Mode 8 stops after FILE and NAME. Every later order needs a mode of 0, 1, 3,
                    // 4, 6 or 7.
                    if (nParAct != 8)
                    {
                        // From here on there is a pair of orders for each FKEY value from '1' to
                        // '6': one by FANO and one by upper-cased FLOOKUP, each filtered to that
                        // key value and to records that are not deleted. A record whose FKEY is
                        // '2' therefore shows up only in ORGFILE and ORGNAME among these pairs.
                        cExp = "FANO";
                        oOrdSet = new XOrderSpec("INDFILE", CdxFileName, cExp, Block(new CodeBlockExpression(() => FieldValue("FANO"), " { || _FIELD->FANO }")));
                        oOrdSet.ForCond = "FKEY='1' .AND. !DELETED()";
                        // KeyIs compares the FKEY field with a one-character literal using the
                        // runtime's string equality. The same test appears in every keyed pair
                        // below with a different digit.
                        oOrdSet.ForBlock = Block(new CodeBlockExpression(() => KeyIs("1") && NotDeleted(), " { || _FIELD->FKEY = '1'  .AND. ! DELETED() }"));
                        oOrdSet.FileDesc = CdxFileName;
                        oOrdSet.OrderDesc = "Individual File";
                        oIvServer.OrderListAdd(oOrdSet);
                        cExp = "Upper(FLOOKUP)";
                        oOrdSet = new XOrderSpec("INDNAME", CdxFileName, cExp, Block(new CodeBlockExpression(() => Upper(FieldValue("FLOOKUP")), " { || Upper( _FIELD->FLOOKUP) }")));
                        oOrdSet.ForCond = "FKEY='1' .AND. !DELETED()";
                        oOrdSet.ForBlock = Block(new CodeBlockExpression(() => KeyIs("1") && NotDeleted(), " { || _FIELD->FKEY = '1'  .AND. ! DELETED() }"));
                        oOrdSet.FileDesc = CdxFileName;
                        oOrdSet.OrderDesc = "Individual Name";
                        oIvServer.OrderListAdd(oOrdSet);
                        cExp = "FANO";
                        // Organization pair, filtered to FKEY '2'.
                        oOrdSet = new XOrderSpec("ORGFILE", CdxFileName, cExp, Block(new CodeBlockExpression(() => FieldValue("FANO"), " { || _FIELD->FANO }")));
                        oOrdSet.ForCond = "FKEY='2' .AND. !DELETED()";
                        oOrdSet.ForBlock = Block(new CodeBlockExpression(() => KeyIs("2") && NotDeleted(), " { || _FIELD->FKEY = '2'  .AND. ! DELETED() }"));
                        oOrdSet.FileDesc = CdxFileName;
                        oOrdSet.OrderDesc = "Organization File";
                        oIvServer.OrderListAdd(oOrdSet);
                        cExp = "Upper(FLOOKUP)";
                        oOrdSet = new XOrderSpec("ORGNAME", CdxFileName, cExp, Block(new CodeBlockExpression(() => Upper(FieldValue("FLOOKUP")), " { || Upper( _FIELD->FLOOKUP) }")));
                        oOrdSet.ForCond = "FKEY='2' .AND. !DELETED()";
                        oOrdSet.ForBlock = Block(new CodeBlockExpression(() => KeyIs("2") && NotDeleted(), " { || _FIELD->FKEY = '2'  .AND. ! DELETED() }"));
                        oOrdSet.FileDesc = CdxFileName;
                        oOrdSet.OrderDesc = "Organization Name";
                        oIvServer.OrderListAdd(oOrdSet);
                        cExp = "FANO";
                        // Customer pair, filtered to FKEY '3'.
                        oOrdSet = new XOrderSpec("CUSTFILE", CdxFileName, cExp, Block(new CodeBlockExpression(() => FieldValue("FANO"), " { || _FIELD->FANO }")));
                        oOrdSet.ForCond = "FKEY='3' .AND. !DELETED()";
                        oOrdSet.ForBlock = Block(new CodeBlockExpression(() => KeyIs("3") && NotDeleted(), " { || _FIELD->FKEY = '3'  .AND. ! DELETED() }"));
                        oOrdSet.FileDesc = CdxFileName;
                        oOrdSet.OrderDesc = "Customer File";
                        oIvServer.OrderListAdd(oOrdSet);
                        cExp = "Upper(FLOOKUP)";
                        oOrdSet = new XOrderSpec("CUSTNAME", CdxFileName, cExp, Block(new CodeBlockExpression(() => Upper(FieldValue("FLOOKUP")), " { || Upper( _FIELD->FLOOKUP) }")));
                        oOrdSet.ForCond = "FKEY='3' .AND. !DELETED()";
                        oOrdSet.ForBlock = Block(new CodeBlockExpression(() => KeyIs("3") && NotDeleted(), " { || _FIELD->FKEY = '3'  .AND. ! DELETED() }"));
                        oOrdSet.FileDesc = CdxFileName;
                        oOrdSet.OrderDesc = "Customer Name";
                        oIvServer.OrderListAdd(oOrdSet);
                        cExp = "FANO";
                        // Vendor pair, filtered to FKEY '4'.
                        oOrdSet = new XOrderSpec("VENDFILE", CdxFileName, cExp, Block(new CodeBlockExpression(() => FieldValue("FANO"), " { || _FIELD->FANO }")));
                        oOrdSet.ForCond = "FKEY='4' .AND. !DELETED()";
                        oOrdSet.ForBlock = Block(new CodeBlockExpression(() => KeyIs("4") && NotDeleted(), " { || _FIELD->FKEY = '4'  .AND. ! DELETED() }"));
                        oOrdSet.FileDesc = CdxFileName;
                        oOrdSet.OrderDesc = "Vendor File";
                        oIvServer.OrderListAdd(oOrdSet);
                        cExp = "Upper(FLOOKUP)";
                        oOrdSet = new XOrderSpec("VENDNAME", CdxFileName, cExp, Block(new CodeBlockExpression(() => Upper(FieldValue("FLOOKUP")), " { || Upper( _FIELD->FLOOKUP) }")));
                        oOrdSet.ForCond = "FKEY='4' .AND. !DELETED()";
                        oOrdSet.ForBlock = Block(new CodeBlockExpression(() => KeyIs("4") && NotDeleted(), " { || _FIELD->FKEY = '4'  .AND. ! DELETED() }"));
                        oOrdSet.FileDesc = CdxFileName;
                        oOrdSet.OrderDesc = "Vendor Name";
                        oIvServer.OrderListAdd(oOrdSet);
                        cExp = "FANO";
                        // Employee pair, filtered to FKEY '5'.
                        oOrdSet = new XOrderSpec("EMPFILE", CdxFileName, cExp, Block(new CodeBlockExpression(() => FieldValue("FANO"), " { || _FIELD->FANO }")));
                        oOrdSet.ForCond = "FKEY='5' .AND. !DELETED()";
                        oOrdSet.ForBlock = Block(new CodeBlockExpression(() => KeyIs("5") && NotDeleted(), " { || _FIELD->FKEY = '5'  .AND. ! DELETED() }"));
                        oOrdSet.FileDesc = CdxFileName;
                        oOrdSet.OrderDesc = "Employee File";
                        oIvServer.OrderListAdd(oOrdSet);
                        cExp = "Upper(FLOOKUP)";
                        oOrdSet = new XOrderSpec("EMPNAME", CdxFileName, cExp, Block(new CodeBlockExpression(() => Upper(FieldValue("FLOOKUP")), " { || Upper( _FIELD->FLOOKUP) }")));
                        oOrdSet.ForCond = "FKEY='5' .AND. !DELETED()";
                        oOrdSet.ForBlock = Block(new CodeBlockExpression(() => KeyIs("5") && NotDeleted(), " { || _FIELD->FKEY = '5'  .AND. ! DELETED() }"));
                        oOrdSet.FileDesc = CdxFileName;
                        oOrdSet.OrderDesc = "Employee Name";
                        oIvServer.OrderListAdd(oOrdSet);
                        cExp = "FANO";
                        // Prospect pair, filtered to FKEY '6'. This is the last of the single-key
                        // pairs.
                        oOrdSet = new XOrderSpec("PROSFILE", CdxFileName, cExp, Block(new CodeBlockExpression(() => FieldValue("FANO"), " { || _FIELD->FANO }")));
                        oOrdSet.ForCond = "FKEY='6' .AND. !DELETED()";
                        oOrdSet.ForBlock = Block(new CodeBlockExpression(() => KeyIs("6") && NotDeleted(), " { || _FIELD->FKEY = '6'  .AND. ! DELETED() }"));
                        oOrdSet.FileDesc = CdxFileName;
                        oOrdSet.OrderDesc = "Prospect Name";
                        oIvServer.OrderListAdd(oOrdSet);
                        cExp = "Upper(FLOOKUP)";
                        oOrdSet = new XOrderSpec("PROSNAME", CdxFileName, cExp, Block(new CodeBlockExpression(() => Upper(FieldValue("FLOOKUP")), " { || Upper( _FIELD->FLOOKUP) }")));
                        oOrdSet.ForCond = "FKEY='6' .AND. !DELETED()";
                        oOrdSet.ForBlock = Block(new CodeBlockExpression(() => KeyIs("6") && NotDeleted(), " { || _FIELD->FKEY = '6'  .AND. ! DELETED() }"));
                        oOrdSet.FileDesc = CdxFileName;
                        oOrdSet.OrderDesc = "Prospect Name";
                        oIvServer.OrderListAdd(oOrdSet);
                        cExp = "FANO";
                        // CODEFILE and CODENAME hold any record, whatever its FKEY, whose five
                        // code fields add up to more than zero. For example, the values 0, 0, 1, 0
                        // and 0 add up to 1, so the record is included, while five zeros leave it
                        // out.
                        oOrdSet = new XOrderSpec("CODEFILE", CdxFileName, cExp, Block(new CodeBlockExpression(() => FieldValue("FANO"), " { || _FIELD->FANO }")));
                        oOrdSet.ForCond = "FRECPT+FDISB+FLIST+FWORKER+FCONTACT>0 .AND. !DELETED()";
                        oOrdSet.ForBlock = Block(new CodeBlockExpression(() => HasCodes() && NotDeleted(), " { || _FIELD->FRECPT + _FIELD->FDISB + _FIELD->FLIST + _FIELD->FWORKER + _FIELD->FCONTACT > 0  .AND. ! DELETED() }"));
                        oOrdSet.FileDesc = CdxFileName;
                        oOrdSet.OrderDesc = "Coded Records by File Number";
                        oIvServer.OrderListAdd(oOrdSet);
                        cExp = "Upper(FLOOKUP)";
                        oOrdSet = new XOrderSpec("CODENAME", CdxFileName, cExp, Block(new CodeBlockExpression(() => Upper(FieldValue("FLOOKUP")), " { || Upper( _FIELD->FLOOKUP) }")));
                        oOrdSet.ForCond = "FRECPT+FDISB+FLIST+FWORKER+FCONTACT>0 .AND. !DELETED()";
                        oOrdSet.ForBlock = Block(new CodeBlockExpression(() => HasCodes() && NotDeleted(), " { || _FIELD->FRECPT + _FIELD->FDISB + _FIELD->FLIST + _FIELD->FWORKER + _FIELD->FCONTACT > 0  .AND. ! DELETED() }"));
                        oOrdSet.FileDesc = CdxFileName;
                        oOrdSet.OrderDesc = "Coded Records by Name";
                        oIvServer.OrderListAdd(oOrdSet);
                        cExp = "FANO";
                        // CODE1FILE and CODE1NAME apply both filters, FKEY '1' and a code sum
                        // above zero. They are a subset of the INDFILE and CODEFILE orders.
                        oOrdSet = new XOrderSpec("CODE1FILE", CdxFileName, cExp, Block(new CodeBlockExpression(() => FieldValue("FANO"), " { || _FIELD->FANO }")));
                        oOrdSet.ForCond = "FKEY='1' .AND. FRECPT+FDISB+FLIST+FWORKER+FCONTACT>0 .AND. !DELETED()";
                        oOrdSet.ForBlock = Block(new CodeBlockExpression(() => KeyIs("1") && HasCodes() && NotDeleted(), " { || _FIELD->FKEY = '1'  .AND. _FIELD->FRECPT + _FIELD->FDISB + _FIELD->FLIST + _FIELD->FWORKER + _FIELD->FCONTACT > 0  .AND. ! DELETED() }"));
                        oOrdSet.FileDesc = CdxFileName;
                        oOrdSet.OrderDesc = "Coded Persons by File Number";
                        oIvServer.OrderListAdd(oOrdSet);
                        cExp = "Upper(FLOOKUP)";
                        oOrdSet = new XOrderSpec("CODE1NAME", CdxFileName, cExp, Block(new CodeBlockExpression(() => Upper(FieldValue("FLOOKUP")), " { || Upper( _FIELD->FLOOKUP) }")));
                        oOrdSet.ForCond = "FKEY='1' .AND. FRECPT+FDISB+FLIST+FWORKER+FCONTACT>0 .AND. !DELETED()";
                        oOrdSet.ForBlock = Block(new CodeBlockExpression(() => KeyIs("1") && HasCodes() && NotDeleted(), " { || _FIELD->FKEY = '1'  .AND. _FIELD->FRECPT + _FIELD->FDISB + _FIELD->FLIST + _FIELD->FWORKER + _FIELD->FCONTACT > 0  .AND. ! DELETED() }"));
                        oOrdSet.FileDesc = CdxFileName;
                        oOrdSet.OrderDesc = "Coded Persons by Name";
                        oIvServer.OrderListAdd(oOrdSet);
                        // Exactly one order named COUNTY is added, and its key depends on the
                        // settings checked in turn. When GLOcASSOC is "Y", the key is FCOUNTY
                        // alone. Otherwise, when GLOcHSHIDXYN is "Y", the key extends to
                        // household. Otherwise it stops at precinct.
                        if (Functions.GLOcASSOC == "Y")
                        {
                            cExp = "FCOUNTY";
                            oOrdSet = new XOrderSpec("COUNTY", CdxFileName, cExp, Block(new CodeBlockExpression(() => FieldValue("FCOUNTY"), " { || _FIELD->FCOUNTY }")));
                            oOrdSet.ForCond = "! DELETED()";
                            oOrdSet.ForBlock = Block(new CodeBlockExpression(() => NotDeleted(), " { || ! DELETED() }"));
                            oOrdSet.FileDesc = CdxFileName;
                            oOrdSet.OrderDesc = "County";
                            oIvServer.OrderListAdd(oOrdSet);
                        }
                        else if (Functions.GLOcHSHIDXYN == "Y")
                        {
                            // The fields are joined in order, so records sort by county first,
                            // then municipality, ward, precinct and household. Changing the order
                            // of the fields changes the order in which records are visited.
                            cExp = "FCOUNTY+FMUNTWP+FWARD+FPCT+FHOUSEHOLD";
                            oOrdSet = new XOrderSpec("COUNTY", CdxFileName, cExp, Block(new CodeBlockExpression(() => FieldValue("FCOUNTY") + FieldValue("FMUNTWP") + FieldValue("FWARD") + FieldValue("FPCT") + FieldValue("FHOUSEHOLD"), " { || _FIELD->FCOUNTY + _FIELD->FMUNTWP + _FIELD->FWARD + _FIELD->FPCT + _FIELD->FHOUSEHOLD }")));
                            oOrdSet.ForCond = "! DELETED()";
                            oOrdSet.ForBlock = Block(new CodeBlockExpression(() => NotDeleted(), " { || ! DELETED() }"));
                            oOrdSet.FileDesc = CdxFileName;
                            oOrdSet.OrderDesc = "County, Municipality, Ward, Precinct, Household";
                            oIvServer.OrderListAdd(oOrdSet);
                        }
                        else
                        {
                            // The same chain as above without FHOUSEHOLD. Records in the same
                            // precinct therefore keep no household grouping in this order.
                            cExp = "FCOUNTY+FMUNTWP+FWARD+FPCT";
                            oOrdSet = new XOrderSpec("COUNTY", CdxFileName, cExp, Block(new CodeBlockExpression(() => FieldValue("FCOUNTY") + FieldValue("FMUNTWP") + FieldValue("FWARD") + FieldValue("FPCT"), " { || _FIELD->FCOUNTY + _FIELD->FMUNTWP + _FIELD->FWARD + _FIELD->FPCT  }")));
                            oOrdSet.ForCond = "! DELETED()";
                            oOrdSet.ForBlock = Block(new CodeBlockExpression(() => NotDeleted(), " { || ! DELETED() }"));
                            oOrdSet.FileDesc = CdxFileName;
                            oOrdSet.OrderDesc = "County, Municipality, Ward, Precinct";
                            oIvServer.OrderListAdd(oOrdSet);
                        }

                        // CENSUS depends only on its own setting, separate from whichever COUNTY
                        // key was chosen. It sorts by county, then tract, then block.
                        if (Functions.GLOcCNSIDXYN == "Y")
                        {
                            cExp = "FCOUNTY+FTRACT+FBLOCK";
                            oOrdSet = new XOrderSpec("CENSUS", CdxFileName, cExp, Block(new CodeBlockExpression(() => FieldValue("FCOUNTY") + FieldValue("FTRACT") + FieldValue("FBLOCK"), " { || _FIELD->FCOUNTY + _FIELD->FTRACT + _FIELD->FBLOCK }")));
                            oOrdSet.ForCond = "! DELETED()";
                            oOrdSet.ForBlock = Block(new CodeBlockExpression(() => NotDeleted(), " { || ! DELETED() }"));
                            oOrdSet.FileDesc = CdxFileName;
                            oOrdSet.OrderDesc = "County, Census Block";
                            oIvServer.OrderListAdd(oOrdSet);
                        }

                        // Mode 7 always gets the SSN order, whatever the setting.
                        if (Functions.GLOcSSNIDXYN == "Y" || nParAct == 7)
                        {
                            // The key is FSSN upper-cased, so any letters in the value sort
                            // without regard to case.
                            cExp = "UPPER(FSSN)";
                            oOrdSet = new XOrderSpec("SSN", CdxFileName, cExp, Block(new CodeBlockExpression(() => Upper(FieldValue("FSSN")), " { || Upper(_FIELD->FSSN) }")));
                            oOrdSet.ForCond = "! DELETED()";
                            oOrdSet.ForBlock = Block(new CodeBlockExpression(() => NotDeleted(), " { || ! DELETED() }"));
                            oOrdSet.FileDesc = CdxFileName;
                            oOrdSet.OrderDesc = "Voter ID Number";
                            oIvServer.OrderListAdd(oOrdSet);
                        }

                        // LOC1 and LOC2 are added together under one setting. Each one leaves out
                        // records whose location field is empty, as judged by the runtime's Empty,
                        // as well as deleted records.
                        if (Functions.GLOcLOCIDXYN == "Y")
                        {
                            // The key text is given directly here rather than through cExp, so
                            // cExp still holds the text of an earlier order and is not used by
                            // these two specs.
                            oOrdSet = new XOrderSpec("LOC1", CdxFileName, "FPLOC", Block(new CodeBlockExpression(() => FieldValue("FPLOC"), "{ || _FIELD->FPLOC }")));
                            oOrdSet.ForCond = "(!EMPTY(FPLOC))  .AND. ! DELETED()";
                            oOrdSet.ForBlock = Block(new CodeBlockExpression(() =>
                                                 !XSharp.RT.Functions.Empty(FieldValue("FPLOC")) && NotDeleted(), " { || ( !Empty(_FIELD->FPLOC) ) .AND. ! DELETED() }"));
                            oOrdSet.FileDesc = CdxFileName;
                            oOrdSet.OrderDesc = "Primary Location";
                            oIvServer.OrderListAdd(oOrdSet);

                            // LOC2 matches LOC1 but uses FSLOC as both its key and its emptiness
                            // test.
                            oOrdSet = new XOrderSpec("LOC2", CdxFileName, "FSLOC", Block(new CodeBlockExpression(() => FieldValue("FSLOC"), "{ || _FIELD->FSLOC }")));
                            oOrdSet.ForCond = "(!EMPTY(FSLOC))  .AND. ! DELETED()";
                            oOrdSet.ForBlock = Block(new CodeBlockExpression(() =>
                                                 !XSharp.RT.Functions.Empty(FieldValue("FSLOC")) && NotDeleted(), " { || ( !Empty(_FIELD->FSLOC) ) .AND. ! DELETED() }"));
                            oOrdSet.FileDesc = CdxFileName;
                            oOrdSet.OrderDesc = "Primary Location";
                            oIvServer.OrderListAdd(oOrdSet);
                        }

                        // STREET is always part of the full set. It joins seven address parts,
                        // from the street name down to the apartment, and upper-cases the result,
                        // so records sort by street and then by house number, suffix and
                        // apartment.
                        cExp = "Upper(FSTREET+FSTRTYPE+FSTRDIR+FSTRPOST+FHOUSENUM+FHSUFFIX+FAPT)";
                        oOrdSet = new XOrderSpec("STREET", CdxFileName, cExp, Block(new CodeBlockExpression(() => Upper(FieldValue("FSTREET") + FieldValue("FSTRTYPE") + FieldValue("FSTRDIR") + FieldValue("FSTRPOST") + FieldValue("FHOUSENUM") + FieldValue("FHSUFFIX") + FieldValue("FAPT")), " { || Upper( _FIELD->FSTREET + _FIELD->FSTRTYPE + _FIELD->FSTRDIR + _FIELD->FSTRPOST + _FIELD->FHOUSENUM + _FIELD->FHSUFFIX + _FIELD->FAPT ) }")));
                        oOrdSet.ForCond = "! DELETED()";
                        oOrdSet.ForBlock = Block(new CodeBlockExpression(() => NotDeleted(), " { || ! DELETED() }"));
                        oOrdSet.FileDesc = CdxFileName;
                        oOrdSet.OrderDesc = "Street";
                        oIvServer.OrderListAdd(oOrdSet);
                        // STUNIQUE drops FHSUFFIX and FAPT from the STREET key and sets Unique, so
                        // the order keeps one entry per distinct street-plus-house-number key. For
                        // example, two apartments at the same house number produce the same key
                        // and add only one entry.
                        if (Functions.GLOlStreetUnique)
                        {
                            cExp = "Upper(FSTREET+FSTRTYPE+FSTRDIR+FSTRPOST+FHOUSENUM)";
                            oOrdSet = new XOrderSpec("STUNIQUE", CdxFileName, cExp, Block(new CodeBlockExpression(() => Upper(FieldValue("FSTREET") + FieldValue("FSTRTYPE") + FieldValue("FSTRDIR") + FieldValue("FSTRPOST") + FieldValue("FHOUSENUM")), " { || Upper( _FIELD->FSTREET + _FIELD->FSTRTYPE + _FIELD->FSTRDIR + _FIELD->FSTRPOST + _FIELD->FHOUSENUM ) }")));
                            oOrdSet.ForCond = "! DELETED()";
                            oOrdSet.ForBlock = Block(new CodeBlockExpression(() => NotDeleted(), " { || ! DELETED() }"));
                            oOrdSet.FileDesc = CdxFileName;
                            oOrdSet.OrderDesc = "StUnique";
                            oOrdSet.Unique = true;
                            oIvServer.OrderListAdd(oOrdSet);
                        }

                        // Only modes 3, 4 and 6 get extra orders here. Modes 0, 1 and 7 end with
                        // the orders above.
                        if (nParAct == 3)
                        {
                            cExp = "UPPER(FLAST+SUBSTR(FFIRST,1,1))+SUBSTR(FZIP,1,5)+UPPER(SUBSTR(FADDR1,1,10))";
                            // DUP builds a matching key for persons: the last name with the first
                            // letter of the first name, upper-cased, then the first five
                            // characters of FZIP, then the first ten characters of FADDR1,
                            // upper-cased. For example, a last name "Abc", a first name "Xyz" and
                            // an FZIP of "12345-6789" start the key as "ABCX12345", followed by
                            // ten characters of FADDR1. Any padding in FLAST stays inside the key.
                            oOrdSet = new XOrderSpec("DUP", CdxFileName, cExp, Block(new CodeBlockExpression(() => Upper(FieldValue("FLAST") + SubStr3(FieldValue("FFIRST"), 1, 1)) + SubStr3(FieldValue("FZIP"), 1, 5) + Upper(SubStr3(FieldValue("FADDR1"), 1, 10)), " { || Upper(_FIELD->FLAST+SubStr(_FIELD->FFIRST,1,1))+SubStr(_FIELD->FZIP,1,5)+Upper(SubStr(_FIELD->FADDR1,1,10)) }")));
                            oOrdSet.ForCond = "FKEY='1' .AND. !DELETED()";
                            oOrdSet.ForBlock = Block(new CodeBlockExpression(() => KeyIs("1") && NotDeleted(), " { || _FIELD->FKEY = '1'  .AND. ! DELETED() }"));
                            oOrdSet.FileDesc = CdxFileName;
                            oOrdSet.OrderDesc = "Duplicate Processing";
                            oIvServer.OrderListAdd(oOrdSet);
                        }
                        else if (nParAct == 4)
                        {
                            // RELATED keys records by FHANO. Unlike every other order in this
                            // method, no ForCond or ForBlock is set on this spec.
                            cExp = "FHANO";
                            oOrdSet = new XOrderSpec("RELATED", CdxFileName, cExp, Block(new CodeBlockExpression(() => FieldValue("FHANO"), " { || _FIELD->FHANO }")));
                            oOrdSet.FileDesc = CdxFileName;
                            oOrdSet.OrderDesc = "Related Person";
                            oIvServer.OrderListAdd(oOrdSet);
                        }
                        else if (nParAct == 6)
                        {
                            // Mode 6 adds three district orders keyed on FCONG, FSENATE and
                            // FHOUSE. As with RELATED, no ForCond or ForBlock is set on these
                            // specs.
                            cExp = "FCONG";
                            oOrdSet = new XOrderSpec("CONG", CdxFileName, cExp, Block(new CodeBlockExpression(() => FieldValue("FCONG"), " { || _FIELD->FCONG }")));
                            oOrdSet.FileDesc = CdxFileName;
                            oOrdSet.OrderDesc = "Congressional District";
                            oIvServer.OrderListAdd(oOrdSet);

                            cExp = "FSENATE";
                            oOrdSet = new XOrderSpec("SENATE", CdxFileName, cExp, Block(new CodeBlockExpression(() => FieldValue("FSENATE"), " { || _FIELD->FSENATE }")));
                            oOrdSet.FileDesc = CdxFileName;
                            oOrdSet.OrderDesc = "Senate District";
                            oIvServer.OrderListAdd(oOrdSet);

                            cExp = "FHOUSE";
                            oOrdSet = new XOrderSpec("HOUSE", CdxFileName, cExp, Block(new CodeBlockExpression(() => FieldValue("FHOUSE"), " { || _FIELD->FHOUSE }")));
                            oOrdSet.FileDesc = CdxFileName;
                            oOrdSet.OrderDesc = "House District";
                            oIvServer.OrderListAdd(oOrdSet);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every key lambda and filter lambda above reads fields through this helper. It asks the
        /// runtime for the named field of the current record and returns it as a __Usual, so the
        /// concatenation and Upper calls above work on __Usual values.
        /// </summary>
        private static __Usual FieldValue(string fieldName)
        {
            return XSharp.RT.Functions.__FieldGet(fieldName);
        }

        /// <summary>
        /// Negates the runtime's deleted flag for the current record. Each filter above uses it
        /// except on the orders that have no filter.
        /// </summary>
        private static bool NotDeleted()
        {
            return !XSharp.RT.Functions.Deleted();
        }

        /// <summary>
        /// Reads FKEY through FieldValue and compares it with the given literal using the runtime's
        /// string equality, which gives the same result as the FKEY='n' text in ForCond.
        /// </summary>
        private static bool KeyIs(string key)
        {
            return XSharp.RT.Functions.__StringEquals(FieldValue("FKEY"), key);
        }

        /// <summary>
        /// Adds the five code fields as __Usual values and tests whether the sum is above zero. For
        /// example, 0, 2, 0, 0 and 0 add up to 2, which gives true. Values of 1 and -1 cancel to 0,
        /// which gives false, because only the sum is tested, not each field.
        /// </summary>
        private static bool HasCodes()
        {
            return FieldValue("FRECPT") + FieldValue("FDISB") + FieldValue("FLIST") + FieldValue("FWORKER") + FieldValue("FCONTACT") > 0;
        }

        /// <summary>
        /// Wraps a CodeBlockExpression in a __Usual, the form passed to the XOrderSpec constructor
        /// and assigned to ForBlock throughout this method.
        /// </summary>
        private static __Usual Block(CodeBlockExpression block)
        {
            return new __Usual(block);
        }
        #endregion #IvMaster
    }
}
