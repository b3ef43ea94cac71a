/*
 * Routines that prepare screen and data state for user-defined fields, file maintenance and the
 * current operator. XInitUdef reads the global GLOaPUDEF definition row for one field and shows
 * exactly one matching input control. XResizeText trims text to a pixel budget measured on a
 * device context. XMakeIndexFiles and XOptimizeDatFile maintain data files and their index files.
 * XSetUserParams finds or appends the operator's row in GLOoIVOPERID and sets the GLO globals for
 * user number, keyboard and greeting flags and help file.
 */
using System;
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static VOWin32APILibrary.Functions;

namespace ZipCodes
{
    public static partial class Functions
    {
        /// <summary>
        /// Cuts the text from the right until its measured pixel width fits within nParColPix *
        /// nParMaxLen; for example 7.5 pixels per column and 10 columns give a 75-pixel budget.
        /// When nParMaxLen is not positive the text is returned as given, not even trimmed.
        /// </summary>
        public static unsafe string XResizeText(string cParText, int nParMaxLen, __Float nParColPix, void* hParDC)
        {
            // Every String2Psz call below adds its native buffer to this list, so all the buffers
            // made inside the loop are freed together in the finally block.
            var aText = new System.Collections.Generic.List<IntPtr>();
            try
            {
                uint dwVal;

                if (nParMaxLen > 0)
                {
                    cParText = RTrim(cParText);
                    int nLeftForText = (int)Integer(nParColPix * (__Float)nParMaxLen);
                    var pSize = new _winSIZE();
                    GetTextExtentPoint32(hParDC, new __Psz(XSharp.Internal.CompilerServices.String2Psz(cParText, aText)), (int)SLen(cParText), &pSize);
                    // The MakeLong/LoWord round trip leaves only the low 16 bits of the measured
                    // width; the height is dropped.
                    dwVal = (uint)MakeLong((ushort)(pSize.cx & 0xFFFF), (ushort)(pSize.cy & 0xFFFF));
                    int nWidth = LoWord(dwVal);
                    if (nWidth > nLeftForText)
                    {
                        // Removes one trailing character per pass and measures again. The loop
                        // stops at length 1, so a single character wider than the budget is still
                        // returned.
                        for (var x = SLen(cParText) - 1; x >= 1; x--)
                        {
                            cParText = SubStr(cParText, 1, x);
                            GetTextExtentPoint32(hParDC, new __Psz(XSharp.Internal.CompilerServices.String2Psz(cParText, aText)), (int)SLen(cParText), &pSize);
                            dwVal = (uint)MakeLong((ushort)(pSize.cx & 0xFFFF), (ushort)(pSize.cy & 0xFFFF));
                            nWidth = LoWord(dwVal);
                            if (nWidth <= nLeftForText)
                            {
                                break;
                            }
                        }
                    }
                }
                return cParText;
            }
            finally
            {
                XSharp.Internal.CompilerServices.String2PszRelease(aText);
            }
        }

        /// <summary>
        /// nElement is 1-based and selects row nElement-1 of GLOaPUDEF. That row holds the label,
        /// picture, type, width and decimals. The return value is the field type, or one space when
        /// the field is unused. Only the label is shown when the type is not C, D or N and the
        /// picture does not match the code test.
        /// </summary>
        public static string XInitUdef(byte nElement, XFixedText oFxLabel, XTextSLE oCharSLE, XDateSLE oDateSLE, XNumberSLE oNumSLE, XListSLE oCodeSLE, XDescControl oDescSLE, XFixedText oFxHelp, ushort nRightCoord)
        {
            #region Locals
            string cFormat;
            string cType = "";
            string cPicture = "";
            byte nWidth;
            byte nDecimals;
            #endregion
            #region Body
            // An empty label or the word USER-DEFINED, in any case, marks the field as unused.
            if (Empty(GLOaPUDEF[nElement - 1, 0]) || __StringEquals(Upper((string)GLOaPUDEF[nElement - 1, 0]), "USER-DEFINED"))
            {
                oFxLabel.Hide();
                oCodeSLE.Hide();
                oCharSLE.Hide();
                oDateSLE.Hide();
                oNumSLE.Hide();
                return Space(1);
            }
            oFxLabel.Buffer = GLOaPUDEF[nElement - 1, 0];
            cPicture = (string)GLOaPUDEF[nElement - 1, 1];
            cType = (string)GLOaPUDEF[nElement - 1, 2];
            nWidth = (byte)GLOaPUDEF[nElement - 1, 3];
            nDecimals = (byte)GLOaPUDEF[nElement - 1, 4];
            oFxLabel.Show();
            // Instr(needle, haystack) tests whether the picture occurs inside "YX", so a picture
            // such as "Y" or "X" makes this a lookup code field. That test comes before the type
            // checks.
            if (Instr(cPicture, "YX"))
            {
                // Each unit of field width gives 10 pixels; a width of 6 gives 60 pixels.
                oCodeSLE.Size = new Dimension((nWidth * 10), PROGRAM_SETUP);
                oCodeSLE.CodLimit = nWidth;
                // Order and control names are built from the element number; element 3 gives
                // UDEF3CODE, UDEF3DESC and USER3.
                oCodeSLE.CodOrder = "UDEF" + Str2(nElement, 1) + "CODE";
                oCodeSLE.CdxOrder = "UDEF" + Str2(nElement, 1) + "CODE";
                oCodeSLE.DesOrder = "UDEF" + Str2(nElement, 1) + "DESC";
                oCodeSLE.CtrlName = "USER" + Str2(nElement, 1);
                oCodeSLE.Origin = oCharSLE.Origin;
                // The description box stretches from its own X origin to nRightCoord.
                oDescSLE.Size = new Dimension(((__Usual)nRightCoord - IVarGet(__Usual.ToObject(oDescSLE.Origin), "X")), PROGRAM_SETUP);
                oCodeSLE.ParentFx = oFxHelp;
                oDescSLE.ParentFx = oFxHelp;
                oCodeSLE.ToolTipText = "Enter the " + RTrim((string)GLOaPUDEF[nElement - 1, 0]) + " code.  Hit <F3> to SEARCH.";
                oDescSLE.ToolTipText = "Enter the " + RTrim((string)GLOaPUDEF[nElement - 1, 0]) + " description.  Hit <F3> to SEARCH.";
                oCodeSLE.ParentMs = oCodeSLE.ToolTipText;
                // Both controls get the code control's tip text as their ParentMs.
                oDescSLE.ParentMs = oCodeSLE.ToolTipText;
                oCodeSLE.Show();
                oDescSLE.Show();
                oCharSLE.Hide();
                oDateSLE.Hide();
                oNumSLE.Hide();
            }
            else if (__StringEquals(cType, "C"))
            {
                oCharSLE.ParentFx = oFxHelp;
                // The character box keeps its own origin; the other controls are moved onto it so
                // that every type shows in the same place.
                IVarPut(__Usual.ToObject(oCharSLE.Size), "Width", (nWidth * 10));
                oCharSLE.ToolTipText = "Enter the " + RTrim((string)GLOaPUDEF[nElement - 1, 0]) + ".";
                oCharSLE.ParentMs = oCharSLE.ToolTipText;
                oCharSLE.Show();
                oDateSLE.Hide();
                oNumSLE.Hide();
                oCodeSLE.Hide();
            }
            else if (__StringEquals(cType, "D"))
            {
                oDateSLE.Origin = oCharSLE.Origin;
                oDateSLE.ParentFx = oFxHelp;
                IVarPut(__Usual.ToObject(oDateSLE.Size), "Width", 80);
                oDateSLE.ToolTipText = "Enter the " + RTrim((string)GLOaPUDEF[nElement - 1, 0]) + ".  Hit <F3> for a calendar.";
                oDateSLE.ParentMs = oDateSLE.ToolTipText;
                oDateSLE.Show();
                oCharSLE.Hide();
                oNumSLE.Hide();
                oCodeSLE.Hide();
            }
            else if (__StringEquals(cType, "N"))
            {
                // Builds a numeric picture from width and decimals; width 5 with 2 decimals gives
                // "99999.99".
                cFormat = Replicate("9", nWidth);
                if (nDecimals > 0)
                {
                    cFormat += "." + Replicate("9", nDecimals);
                }
                oNumSLE.Picture = cFormat;
                oNumSLE.Origin = oCharSLE.Origin;
                oNumSLE.ParentFx = oFxHelp;
                // One extra character cell of 8 pixels is allowed; width 5 gives 48 pixels.
                IVarPut(__Usual.ToObject(oNumSLE.Size), "Width", ((nWidth + 1) * 8));
                oNumSLE.ToolTipText = "Enter the " + RTrim((string)GLOaPUDEF[nElement - 1, 0]) + ".";
                oNumSLE.ParentMs = oNumSLE.ToolTipText;
                oNumSLE.Show();
                oCharSLE.Hide();
                oDateSLE.Hide();
                oCodeSLE.Hide();
            }
            return cType;
            #endregion
        }

        /// <summary>
        /// Builds the index only when the data file exists and its index file does not, so existing
        /// indexes are left alone.
        /// </summary>
        public static void XMakeIndexFiles(string cParFile)
        {
            if (File(XGetDatFileName(cParFile)))
            {
                if (!File(XGetCdxFileName(cParFile)))
                {
                    XCdxfile(cParFile, 1);
                }
            }
        }

        /// <summary>
        /// Packs a data file by copying only the records not marked deleted into a work file. The
        /// original is then replaced with that copy. Returns true even when the copy fails, and in
        /// that case the original is left in place.
        /// </summary>
        public static bool XOptimizeDatFile(string cParFile)
        {
            #region Locals
            string cFile;
            var oIvServer = new XUseFile(cParFile, " ", false, false, 0);
            #endregion
            #region Body
            cFile = XGetIvXxxFileName();
            if (oIvServer.CopyDB(cFile, __Usual._NIL, new CodeBlockExpression(new NoArgDelegate<__Usual>(() => !oIvServer.Deleted), " { || ! oIvServer:DELETED }")))
            {
                // The server is closed before the delete and rename so that the file is no longer
                // held open.
                oIvServer.Close();
                XDelDatFile(cParFile);
                XRenAnyFile(cFile, XGetDatFileName(cParFile));
            }
            else
            {
                oIvServer.Close();
            }
            return true;
            #endregion
        }

        /// <summary>
        /// Returns the parent folder with a trailing backslash; "C:\Data\Sub\" gives "C:\Data\".
        /// When no backslash occurs after the first character, the result is a single backslash.
        /// </summary>
        public static string XParentFolder(string cString)
        {
            cString = AllTrim(cString);
            if (__StringEquals(SubStr3(cString, SLen(cString), 1), "\\"))
            {
                cString = SubStr3(cString, 1, (SLen(cString) - 1));
            }
            // The search starts at the second character, so a lone leading backslash does not
            // count as a separator.
            if (Instr("\\", SubStr2(cString, 2)))
            {
                cString = SubStr3(cString, 1, RAt("\\", cString));
            }
            else
            {
                cString = "\\";
            }
            return cString;
        }

        /// <summary>
        /// Adds a trailing backslash when there is none; "C:\Data" becomes "C:\Data\".
        /// </summary>
        public static string XPlusBackSlash(string cString)
        {
            cString = AllTrim(cString);
            if (SubStr3(cString, SLen(cString), 1) != "\\")
            {
                cString += "\\";
            }
            return cString;
        }

        /// <summary>
        /// Stores the phone, description and extension in the first of the three phone slots whose
        /// number is empty. Nothing is written when cPhone is empty or all three slots are already
        /// filled.
        /// </summary>
        public static bool XSaveAPhone(XUseFile oMaster, string cDesc, string cPhone, string cExt)
        {
            #region Body
            var retval = false;
            if (Empty(cPhone))
            {
                return false;
            }
            if (Empty(oMaster.FIELDGET(PersonFields._ft1)))
            {
                oMaster.FIELDPUT(PersonFields._ft1desc, cDesc);
                oMaster.FIELDPUT(PersonFields._ft1, cPhone);
                oMaster.FIELDPUT(PersonFields._ft1ext, cExt);
            }
            else if (Empty(oMaster.FIELDGET(PersonFields._ft2)))
            {
                oMaster.FIELDPUT(PersonFields._ft2desc, cDesc);
                oMaster.FIELDPUT(PersonFields._ft2, cPhone);
                oMaster.FIELDPUT(PersonFields._ft2ext, cExt);
            }
            else if (Empty(oMaster.FIELDGET(PersonFields._ft3)))
            {
                oMaster.FIELDPUT(PersonFields._ft3desc, cDesc);
                oMaster.FIELDPUT(PersonFields._ft3, cPhone);
                oMaster.FIELDPUT(PersonFields._ft3ext, cExt);
            }
            return retval;
            #endregion
        }

        /// <summary>
        /// Finds the operator's row by an inexact match on GLOcOPERATOR, or appends one, and
        /// records the current screen size in it. Flags and the help path are then read from
        /// whichever row is current. The table is expected to be open.
        /// </summary>
        public static void XSetUserParams()
        {
            #region Locals
            int nWidth;
            int nHeight;
            int nUserNo;
            int nUserNoHighest;
            #endregion
            #region Body
            nWidth = GetSystemMetrics(SM_CXSCREEN);
            nHeight = GetSystemMetrics(SM_CYSCREEN);

            GLOcUSERNO = "0";
            nUserNo = 0;
            nUserNoHighest = 0;
            GLOnUSERRECN = 0;
            GLOoIVOPERID.GoTop();

            // The highest user number is counted only over the rows visited before a match, and it
            // is used only when no match is found.
            while (!GLOoIVOPERID.EoF)
            {
                if (__Usual.__InexactEquals(GLOoIVOPERID.FIELDGET(PersonFields._f43user), GLOcOPERATOR))
                {
                    GLOnUSERRECN = (ushort)GLOoIVOPERID.RecNo;
                    // The row is locked only for the writes of screen size and default merge
                    // value, and unlocked before the loop is left.
                    GLOoIVOPERID.RecLock();
                    GLOoIVOPERID.FIELDPUT(PersonFields._f43pwidth, nWidth);
                    GLOoIVOPERID.FIELDPUT(PersonFields._f43pheight, nHeight);
                    nUserNo = (int)GLOoIVOPERID.FIELDGET(PersonFields._f43userno);
                    if (Empty(GLOoIVOPERID.FIELDGET(PersonFields._f43merge1)))
                    {
                        GLOoIVOPERID.FIELDPUT(PersonFields._f43merge1, "DEF");
                    }
                    GLOoIVOPERID.RecUnLock();
                    break;
                }
                if (GLOoIVOPERID.FIELDGET(PersonFields._f43userno) > nUserNoHighest)
                {
                    nUserNoHighest = (int)GLOoIVOPERID.FIELDGET(PersonFields._f43userno);
                }
                GLOoIVOPERID.Skip(1);
            }
            if (GLOnUSERRECN == 0)
            {
                // The first operator in an empty table gets number 0; otherwise the new number is
                // one above the highest found, so rows numbered 0, 1 and 4 give 5.
                if (__Usual.__InexactEquals(GLOoIVOPERID.RecCount, 0))
                {
                    nUserNo = 0;
                }
                else
                {
                    nUserNo = nUserNoHighest + 1;
                }
                GLOoIVOPERID.LockAppend();
                GLOoIVOPERID.FIELDPUT(PersonFields._f43user, GLOcOPERATOR);
                GLOoIVOPERID.FIELDPUT(PersonFields._f43pas, "YYY  YY YY  YYY    YYY  Y   YY                   YYY");
                GLOoIVOPERID.FIELDPUT(PersonFields._f43merge1, "DEF");
                GLOoIVOPERID.FIELDPUT(PersonFields._f43userno, nUserNo);
                GLOoIVOPERID.FIELDPUT(PersonFields._f43pwidth, nWidth);
                GLOoIVOPERID.FIELDPUT(PersonFields._f43pheight, nHeight);
                GLOnUSERRECN = (ushort)GLOoIVOPERID.RecNo;
                GLOoIVOPERID.RecUnLockCommit();
            }
            // Characters 7 and 8 of the params field are each tested against "YX"; a Y or an X
            // turns the flag on.
            GLOlCLIPPERKEYS = Instr(SubStr3((string)GLOoIVOPERID.FIELDGET(PersonFields._f43params), 7, 1), "YX") ? true : false;
            GLOlGREETINGFIX = Instr(SubStr3((string)GLOoIVOPERID.FIELDGET(PersonFields._f43params), 8, 1), "YX") ? true : false;
            GLOcHELPFILE = Space(0);
            // A configured help file is used only when it exists; otherwise the default file in
            // the program folder is used.
            if (!Empty(GLOoIVOPERID.FIELDGET(PersonFields._f43help)))
            {
                GLOcHELPFILE = AllTrim((string)GLOoIVOPERID.FIELDGET(PersonFields._f43help));
                if (!File(GLOcHELPFILE))
                {
                    GLOcHELPFILE = Space(0);
                }
            }
            if (Empty(GLOcHELPFILE))
            {
                GLOcHELPFILE = GLOcPROGPATH + "filpac.chm";
            }
            // Str2 pads the number to width 2 and LTrim removes the pad, so 7 becomes "7".
            GLOcUSERNO = LTrim(Str2(nUserNo, 2));
            #endregion
        }
    }
}
