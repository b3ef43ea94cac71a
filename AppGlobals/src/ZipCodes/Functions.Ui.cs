using System;
using VO;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

namespace ZipCodes
{
    // Messages, access rights, grid set-up and the data stream markers of the display reports.
    public static partial class Functions
    {
        #region Messages

        /// <summary>Shows an error object (its message, else its text form) under the caption.</summary>
        public static void ErrBox(object oError, string cCaption)
        {
            object o = XUnwrap(oError);
            string cText = o is Exception e ? e.Message : (o == null ? "" : o.ToString());
            if (o is Exception && Empty(cText))
            {
                cText = o.GetType().Name;
            }
            MsgBox(cText, cCaption);
        }

        /// <summary>A plain message with a caption (MsgBox).</summary>
        public static int XMessageBox(string cText, string cCaption)
        {
            return MsgBox(cText, cCaption);
        }

        /// <summary>The short system beep.</summary>
        public static void XSBeep()
        {
            System.Media.SystemSounds.Beep.Play();
        }

        /// <summary>
        /// The message filter of the modal loops: true when the program handled the message
        /// itself, so the loop neither translates nor dispatches it. The program registers no
        /// filter of its own, so every message goes on to the dialog handling.
        /// </summary>
        public static unsafe bool FilterMessage(void* pMsg, void* hWnd)
        {
            return false;
        }

        /// <summary>Tells the user that no printer could be opened for the report window.</summary>
        public static bool XNotValidPrinterObject(string cCaption)
        {
            MsgBox("The printer could not be opened.  Check that a printer is installed and selected (File, Printer Setup) and try again.", cCaption);
            return false;
        }

        /// <summary>Shows the last error of an FTP session object (its error text or number).</summary>
        public static void __RaiseFTPError(object oFtp)
        {
            object o = XUnwrap(oFtp);
            string cText = "";
            foreach (string cName in new[] { "ErrorMsg", "ErrorText", "Error" })
            {
                var oProp = o?.GetType().GetProperty(cName);
                if (oProp != null)
                {
                    object oValue = oProp.GetValue(o, null);
                    cText = oValue is __Usual u ? AsString(u) : (oValue?.ToString() ?? "");
                    if (!Empty(cText))
                    {
                        break;
                    }
                }
            }
            MsgBox("The file transfer failed." + (Empty(cText) ? "" : "  " + cText), "FTP Error");
        }

        #endregion

        #region Access rights

        /// <summary>
        /// True when the current user holds right nRight: position nRight of the rights string
        /// (F43PAS) of the user record is "Y". Without a user record every right is held. With
        /// lMessage a refusal is shown.
        /// </summary>
        public static bool XUserAccess(__Usual nRight, bool lMessage)
        {
            string cRights;
            int nPos = (int)nRight;
            bool lOk;
            if (GLOoIVOPERID == null || GLOnUSERRECN == 0 || nPos <= 0)
            {
                return true;
            }
            GLOoIVOPERID.GoTo(GLOnUSERRECN);
            cRights = AsString(GLOoIVOPERID.FIELDGET("F43PAS"));
            lOk = SubStr3(cRights, (uint)nPos, 1) == "Y";
            if (!lOk && lMessage)
            {
                MsgBox("You do not have access to this function.  See your system administrator.", "Access Denied");
            }
            return lOk;
        }

        /// <summary>True when the current user may view reports (right VIEW_REPORTS).</summary>
        public static bool XReportAccess()
        {
            return XUserAccess(VIEW_REPORTS, false);
        }

        /// <summary>
        /// Right nRight for a window's action: granted when the user holds it; otherwise the
        /// password window asks for the supervisor password and its answer decides.
        /// </summary>
        public static bool XPassWord(object oOwner, __Usual nRight)
        {
            PassWordWindow oPass;
            if (XUserAccess(nRight, false))
            {
                return true;
            }
            oPass = new PassWordWindow(__Usual.FromObject(XUnwrap(oOwner)));
            oPass.PassNum = nRight;
            oPass.Show();
            return (int)oPass.RetCode == 1;
        }

        /// <summary>
        /// Asks for the protection number of the window (ProtectNumWindow); 1 when the right
        /// number was entered, 0 otherwise.
        /// </summary>
        public static int XProtectNumber(object oOwner)
        {
            ProtectNumWindow oProtect = new ProtectNumWindow(__Usual.FromObject(XUnwrap(oOwner)));
            oProtect.Show();
            return (int)oProtect.RetCode;
        }

        #endregion

        #region Grids

        private static object XColumn(object oBrowser, __Usual uColumn)
        {
            return __Usual.ToObject(Send(oBrowser, "GetColumn", uColumn));
        }

        /// <summary>
        /// Connects a grid to its server: "MENU" and "SIMPLE" grids are read-only lists, a
        /// "STANDARD" grid is editable when lEdit is set. Captions come from the fifth entry of
        /// the server's structure when it has one. False when the server cannot be used.
        /// </summary>
        public static bool XInitBrowser(object oBrowser, object oServer, string cStyle, int nFontSize, bool lEdit)
        {
            __Array aStruct;
            oBrowser = XUnwrap(oBrowser);
            oServer = XUnwrap(oServer);
            if (oBrowser == null || oServer == null)
            {
                return false;
            }
            if (!(bool)Send(oBrowser, "Use", __Usual.FromObject(oServer)))
            {
                return false;
            }
            IVarPut(oBrowser, "Editable", lEdit && __StringEquals(cStyle, "STANDARD"));
            aStruct = (__Array)Send(oServer, "DbStruct");
            for (int i = 1; i <= (int)ALen(aStruct); i++)
            {
                __Array aField = (__Array)aStruct[i - 1];
                object oCol;
                if (ALen(aField) < 5 || Empty(aField[4]))
                {
                    continue;
                }
                oCol = XColumn(oBrowser, AllTrim((string)aField[0]));
                if (oCol != null)
                {
                    IVarPut(oCol, "Caption", aField[4]);
                }
            }
            return true;
        }

        /// <summary>Fits the width of each listed column ("BANO/BNAME") to its caption and values.</summary>
        public static void XMaxFitLen(object oBrowser, string cColumns)
        {
            oBrowser = XUnwrap(oBrowser);
            foreach (string cName in (cColumns ?? "").Split('/'))
            {
                object oCol;
                if (cName.Trim().Length == 0)
                {
                    continue;
                }
                oCol = XColumn(oBrowser, cName.Trim());
                if (oCol != null)
                {
                    Send(oCol, "CalculateWidth");
                }
            }
        }

        /// <summary>
        /// Fills a grid from a header array ({ name, type, length, decimals, caption }) and rows
        /// of data, through an array server; the columns get the header captions.
        /// </summary>
        public static bool XBuildGrid(object oBrowser, __Array aHeader, __Array aData)
        {
            var oServer = new solreTor.bServer.bArrayServer(aHeader, aData);
            if (!XInitBrowser(oBrowser, oServer, "MENU", 10, false))
            {
                return false;
            }
            XMaxFitLen(oBrowser, XHeaderNames(aHeader));
            return true;
        }

        /// <summary>The grid of linked files: as XBuildGrid.</summary>
        public static bool XBuildLinkGrid(object oBrowser, __Array aHeader, __Array aData)
        {
            return XBuildGrid(oBrowser, aHeader, aData);
        }

        private static string XHeaderNames(__Array aHeader)
        {
            string cNames = "";
            for (int i = 1; i <= (int)ALen(aHeader); i++)
            {
                cNames += (i > 1 ? "/" : "") + AllTrim((string)aHeader[i - 1, 0]);
            }
            return cNames;
        }

        /// <summary>Shows the listed logical columns of a grid as check boxes.</summary>
        public static void XCheckColumns(object oBrowser, __Array aColumns)
        {
            oBrowser = XUnwrap(oBrowser);
            for (int i = 1; i <= (int)ALen(aColumns); i++)
            {
                object oCol = XColumn(oBrowser, aColumns[i - 1]);
                if (oCol != null)
                {
                    IVarPut(oCol, "ViewValueAs", new __Symbol("CHECK"));
                }
            }
        }

        /// <summary>
        /// Fits every column of a code grid to its values once its server holds the rows (the
        /// grids of the older runtime did not size compound values themselves).
        /// </summary>
        public static void XSetCompoundValue(object oBrowser)
        {
            object oServer;
            __Array aStruct;
            string cNames = "";
            oBrowser = XUnwrap(oBrowser);
            oServer = __Usual.ToObject(IVarGet(oBrowser, "Server"));
            if (oServer == null)
            {
                return;
            }
            aStruct = (__Array)Send(oServer, "DbStruct");
            for (int i = 1; i <= (int)ALen(aStruct); i++)
            {
                cNames += (i > 1 ? "/" : "") + AllTrim((string)aStruct[i - 1, 0]);
            }
            XMaxFitLen(oBrowser, cNames);
        }

        #endregion

        /// <summary>Size in bytes of the colour table after a bitmap header (4 bytes a colour).</summary>
        public static unsafe uint XPaletteSize(_WINBITMAPINFOHEADER* pBi)
        {
            uint nColors = (uint)pBi->biClrUsed;
            if (nColors == 0 && pBi->biBitCount <= 8)
            {
                nColors = 1u << pBi->biBitCount;
            }
            return nColors * 4;
        }

        #region Display report data stream

        // Device types of the data stream (as in XPririliaData).
        private const int StreamFile = 1;
        private const int StreamPrinter = 2;
        private const int StreamScreen = 3;

        /// <summary>
        /// Header element of a report data stream: "BGD000", device type, last column and lines
        /// per inch (3 digits each), then the device and data names, each after its length.
        /// </summary>
        public static string XPririliaBegDataString(string cDeviceName, string cDataName, __Usual nDeviceType, __Usual nMaxColumn, __Usual nLinePI)
        {
            cDeviceName = cDeviceName ?? "";
            cDataName = cDataName ?? "";
            return "BGD000" + Str2((int)nDeviceType, 3) + Str2((int)nMaxColumn, 3) + Str2((int)nLinePI, 3) +
                Str2((int)SLen(cDeviceName), 3) + cDeviceName + Str2((int)SLen(cDataName), 3) + cDataName;
        }

        /// <summary>
        /// Reads the header element back: { device name, data name, device type, last column,
        /// paper width (columns), paper height (lines of an 11 inch page), section (the data
        /// name), report file (temp folder, data name, ".RPF") }. Anything else gives empty values.
        /// </summary>
        public static __Array XPririliaBegDataSection(string cString)
        {
            int nType = 0, nCols = 0, nLPI = 0, nLen;
            string cDevice = "", cData = "", cRest;
            cString = cString ?? "";
            if (cString.StartsWith("BGD000") && cString.Length >= 18)
            {
                nType = (int)Val(SubStr3(cString, 7, 3));
                nCols = (int)Val(SubStr3(cString, 10, 3));
                nLPI = (int)Val(SubStr3(cString, 13, 3));
                cRest = SubStr2(cString, 16);
                nLen = (int)Val(SubStr3(cRest, 1, 3));
                cDevice = SubStr3(cRest, 4, (uint)nLen);
                cRest = SubStr2(cRest, (uint)(4 + nLen));
                nLen = (int)Val(SubStr3(cRest, 1, 3));
                cData = SubStr3(cRest, 4, (uint)nLen);
            }
            return new __Array(new __Usual[] { cDevice, cData, nType, nCols, nCols, nLPI * 11, cData,
                Empty(cData) ? "" : GLOcTEMPPATH + AllTrim(cData) + ".RPF" });
        }

        /// <summary>Start of page element: "BGP000" and the page number (5 digits).</summary>
        public static string XPririliaBegPageString(__Usual nPageNo)
        {
            return "BGP000" + Str2((int)nPageNo, 5);
        }

        /// <summary>End of page element: "ENP000" and the page number (5 digits).</summary>
        public static string XPririliaEndPageString(__Usual nPageNo)
        {
            return "ENP000" + Str2((int)nPageNo, 5);
        }

        /// <summary>End of data element.</summary>
        public static string XPririliaEndDataString()
        {
            return "END000";
        }

        /// <summary>Text colour of a device: black everywhere.</summary>
        public static uint XTextForeColor(__Usual nDeviceType)
        {
            return RGB(0, 0, 0);
        }

        /// <summary>Background colour of a device: the screen's light yellow report paper, white on paper and file.</summary>
        public static uint XTextBackColor(__Usual nDeviceType)
        {
            return (int)nDeviceType == StreamScreen ? RGB(255, 255, 240) : RGB(255, 255, 255);
        }

        /// <summary>Line colour of a device: grey on the screen, black on paper and file.</summary>
        public static uint XTextLineColor(__Usual nDeviceType)
        {
            return (int)nDeviceType == StreamScreen ? RGB(128, 128, 128) : RGB(0, 0, 0);
        }

        #endregion
    }
}
