/*
 * Provides helpers for importing delimited text files and tidying the imported data.
 * XCheckTerminator reads a sample from an open file, works out which byte run ends its lines, and
 * then rewinds the file to the start. XReadLine takes a terminator string like that, reads a
 * fixed-size block, returns the text before the terminator and seeks back so the next call starts
 * on the following line. XSepSuffix moves a trailing title or suffix out of a name array.
 * XPartyCodeCheck adds a code record if it is missing.
 */
using System;
using XSharp;
using static XSharp.Core.Functions;

namespace WindowCommands
{
    public static partial class Functions
    {
    public static unsafe string XCheckTerminator(void* pHandle, uint nBuffer)
    {
        string x = "";
        string y = "";
        y = Space(nBuffer);
        x = Space(0);
        FRead((IntPtr)pHandle, ref y, nBuffer);
        // Tabs become commas before the scan, so a tab (code 9) is never collected as part of the
        // terminator.
        if (Instr("\t", y))
        {
            y = XSharp.RT.Functions.StrTran(y, "\t", ",");
        }
        if (Instr("\r\n", y))
        {
            x = "\r\n";
        }
        else
        {
            // Without CRLF, this collects the first run of nonzero bytes below 30 or above 126.
            // Printable text before the run is skipped, and the first printable byte after it
            // stops the loop. For example, "ab\ndef" yields "\n".
            for (uint i = 1; i <= SLen(y); i++)
            {
                uint n1 = Asc(SubStr3(y, i, 1));
                if (n1 != 0)
                {
                    if (n1 < 30 || n1 > 126)
                    {
                        x += SubStr3(y, i, 1);
                    }
                    else
                    {
                        if (SLen(x) != 0)
                        {
                            break;
                        }
                    }
                }
            }
        }
        // The probe read moved the position, so this rewind makes the next read begin at the
        // file's first byte.
        XSharp.Core.Functions.FSeek((IntPtr)pHandle, 0);
        return x;
    }

    public static unsafe string XReadLine(void* pHandle, uint nMaxLen, string cTerminator)
    {
        string x = "";
        uint mlen = 0;
        uint ret = 0;
        uint off = 0;
        uint ol = 0;

        x = Space(nMaxLen);
        mlen = FRead((IntPtr)pHandle, ref x, nMaxLen);

        // ret is the 1-based position of the terminator in the text read, or 0 if there is none.
        // With 0, the whole block is returned and the position stays after it.
        ret = At(cTerminator, x);
        ol = SLen(cTerminator);
        if (FEof((IntPtr)pHandle) && ret == mlen)
        {
            // The terminator is the last byte of the file, so there is nothing to seek past; the
            // line is the text before it.
            if (ret > 0)
            {
                x = SubStr3(x, 1, ret - 1);
            }
        }
        else if (ret == 0)
        {
        }
        else
        {
            // The terminator is at the very start, so the line is empty. The read left the
            // position at start + mlen, so moving back mlen - ol bytes lands just past it.
            if (ret == 1)
            {
                x = Space(0);
                XSharp.Core.Functions.FSeek((IntPtr)pHandle, -(long)(mlen - ol), FS_RELATIVE);
            }
            else
            {
                // After the read the position is start + mlen. Landing just past the terminator
                // means moving back mlen - (ret - 1 + ol), which is mlen - ret for one byte and
                // mlen - ret - 1 for CRLF. For example, mlen 100, ret 11 and CRLF move back 88 to
                // start + 12.
                off = mlen - ret;
                if (ol == 2)
                {
                    off -= 1;
                }
                x = SubStr3(x, 1, ret - 1);
                XSharp.Core.Functions.FSeek((IntPtr)pHandle, -(long)off, FS_RELATIVE);
            }
        }

        return x;
    }

    /// <summary>
    /// Treats aName[0], [1] and [2] as prefix, name and suffix, and writes all three back into the
    /// array.
    /// </summary>
    public static void XSepSuffix(__Array aName)
    {
        uint i;
        string cLeft = "";
        string cRight = "";
        string cPre = "";
        string cNick = "";
        string cSuffix = "";
        cPre = (string)aName[0];
        cNick = (string)aName[1];
        cSuffix = (string)aName[2];

        // The split point is the last comma, or else the last space once trailing blanks are
        // removed. With neither, the array is left as it was.
        i = RAt(",", cNick);
        if (i == 0)
        {
            i = RAt(Space(1), RTrim(cNick));
        }
        if (i == 0)
        {
            return;
        }
        cRight = AllTrim(SubStr2(cNick, i + 1));
        cLeft = AllTrim(SubStr3(cNick, 1, i - 1));
        if (XSharp.RT.Functions.Len(cRight) <= 6)
        {

            // Known dotted degree forms are stored without periods.
            if (cRight == "D.D.S.")
            {
                cSuffix = "DDS";
                cNick = cLeft;
            }
            else if (cRight == "D.V.M.")
            {
                cSuffix = "DVM";
                cNick = cLeft;
            }
            else if (cRight == "V.M.D.")
            {
                cSuffix = "VMD";
                cNick = cLeft;
            }
            else if (cRight == "C.L.U.")
            {
                cSuffix = "CLU";
                cNick = cLeft;
            }
            else if (cRight == "C.S.J.")
            {
                cSuffix = "CSJ";
                cNick = cLeft;
            }
            else if (cRight == "C.A.E.")
            {
                cSuffix = "CAE";
                cNick = cLeft;
            }
            else if (cRight == "C.P.A.")
            {
                cSuffix = "CPA";
                cNick = cLeft;
            }
            else
            {
                // Padding both sides with spaces makes this a whole-token match. For example,
                // "Smith, Jr." gives name "Smith" and suffix "Jr." as written.
                if (Instr(" " + Upper(cRight) + " ", " JR. JR SR SR. III II IV I MD M.D. DO D.O. OD O.D. DDS DVM VMD ESQ. ESQ CLU CSJ CAE CPA D.C. DC "))
                {
                    cNick = cLeft;
                    cSuffix = cRight;
                }
                // REV always becomes the prefix "Rev.". A courtesy title fills the prefix only
                // when none was given.
                if (Upper(cRight) == "REV")
                {
                    cPre = "Rev.";
                    cNick = cLeft;
                }
                else if (XSharp.RT.Functions.Empty(cPre) && Instr(Trim(Upper(cRight)) + " ", "MR. MR MRS. MRS MS. MS DR. DR HON. HON  "))
                {
                    cPre = cRight;
                    cNick = cLeft;
                }
                else if (Instr(",", cNick) && XSharp.RT.Functions.Empty(cSuffix))
                {
                    // Any other short token after a comma becomes the suffix with its periods
                    // removed, if no suffix is set.
                    cNick = SubStr3(cNick, 1, i - 1);
                    cSuffix = XSharp.RT.Functions.StrTran(cRight, ".");
                }
            }

        }
        else
        {
            // Tokens longer than six characters are checked only against long titles, and the name
            // is cut without trimming.
            if (XSharp.RT.Functions.Empty(cPre) && Instr(Trim(Upper(cRight)) + " ", "SENATOR GENERAL MAJOR CAPTAIN COLONEL THE HONORABLE "))
            {
                cPre = cRight;
                cNick = SubStr3(cNick, 1, i - 1);
            }
        }
        aName[0] = cPre;
        aName[1] = cNick;
        aName[2] = cSuffix;
    }

    /// <summary>
    /// Returns true when a record keyed "Y" + cCode already exists. Otherwise it appends one and
    /// returns false.
    /// </summary>
    public static bool XPartyCodeCheck(string cCode, string cDesc, XUseFile oServer)
    {
        if ((bool)oServer.Seek("Y" + cCode))
        {
            return true;
        }
        else
        {
            // The fields are written between LockAppend and RecUnLock, so the new record stays
            // locked while it is filled.
            oServer.LockAppend();
            oServer.FIELDPUT(FieldSymbols._ftype, "Y");
            oServer.FIELDPUT(FieldSymbols._fcode, cCode);
            oServer.FIELDPUT(FieldSymbols._fdesc, cDesc);
            oServer.XReplQ();
            oServer.FIELDPUT(FieldSymbols.Fdt, cDATETIME);
            oServer.RecUnLock();
            return false;
        }
    }
    }
}
