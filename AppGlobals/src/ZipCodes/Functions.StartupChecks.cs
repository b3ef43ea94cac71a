/*
 * Validates time entries, fixes data files to a set record count, rebuilds missing index files,
 * resolves the folder paths held in globals and loads user-defined field settings from a settings
 * record. The multi-user gate runs through the shared GLOoIVSETSYS handle. XCheckMultiIn closes it
 * and reopens IVSETSYS with false as the third argument, and it succeeds only when that open
 * leaves the file Used. XCheckMultiOut reopens it with true. XCheckIndexFiles calls these two
 * around its rebuild. Most other helpers read or write global path and setting variables directly,
 * so what they do depends on which globals are already filled.
 */
using System;
using System.Linq;
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

namespace ZipCodes
{
    public static partial class Functions
    {
        /// <summary>
        /// Uppercases the control's Buffer and writes it back before checking, so the control keeps
        /// the uppercased text even when the time is valid. An empty buffer or one that
        /// XIsTimeCorrect rejects shows the error box, returns focus to the control and gives
        /// false, so the caller can keep the user in the field.
        /// </summary>
        public static Boolean XValidBoardingTime(Object oTimeSLE, String cCaption)
        {
            Byte nVOk = 1;
            IVarPut(oTimeSLE, "Buffer", Upper((String)IVarGet(oTimeSLE, "Buffer")));
            if (Empty(IVarGet(oTimeSLE, "Buffer")))
            {
                nVOk = 0;
            }
            else
            {
                if (!(XIsTimeCorrect((String)IVarGet(oTimeSLE, "Buffer"))))
                {
                    nVOk = 0;
                }
            }
            if ((nVOk == 0))
            {
                MsgBox("Incorrect time .... Correct time samples are: 10:05 AM or 6:00 PM", cCaption, 16);
                __InternalSend(oTimeSLE, "SetFocus");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks an "H:MM" or "HH:MM" string whose hour must lie between 1 and nHours. An empty
        /// string counts as valid because both checks sit inside the non-empty branch.
        /// </summary>
        public static Boolean XValidTime(String cParStr, Byte nHours)
        {
            Boolean lValid;
            String cStr2 = "";
            cParStr = Upper(cParStr);
            lValid = true;

            if (!(Empty(cParStr)))
            {
                // At is 1-based and gives 0 when there is no colon, so a missing colon fails here
                // too. For example, "10:05" has its colon at 3 and passes, while "100:05" has it
                // at 4 and fails.
                if ((At(":", cParStr) < 2) || (At(":", cParStr) > 3))
                {
                    lValid = false;
                }
                else
                {
                    cStr2 = AllTrim(SubStr3(cParStr, 1, (At(":", cParStr) - 1)));
                    // The hour text must round to a value from 1 to nHours. Also, formatting that
                    // rounded value back with Str2 at the text's own width must match the text
                    // once both pass through XLeadZero, so text that doesn't survive this round
                    // trip through Val is rejected.
                    if ((!((XRound2Int(Val(cStr2)) > 0) && (XRound2Int(Val(cStr2)) <= nHours)) || !(XLeadZero(Str2((Single)(XRound2Int(Val(cStr2))), SLen(cStr2))) == XLeadZero(cStr2))))
                    {
                        lValid = false;
                    }
                    // Everything after the colon is trimmed and must be exactly two characters,
                    // either "00" or a value from 1 to 59, so "9:5" fails and "9:05" passes. Any
                    // text after the minutes makes the length differ from 2.
                    cStr2 = AllTrim(SubStr2(cParStr, (At(":", cParStr) + 1)));
                    if ((!((SLen(cStr2) == 2) && ((cStr2 == "00") || ((XRound2Int(Val(cStr2)) > 0) && (XRound2Int(Val(cStr2)) < 60)))) || !(XLeadZero(Str((XRound2Int(Val(cStr2))))) == XLeadZero(cStr2))))
                    {
                        lValid = false;
                    }
                }
            }
            return lValid;
        }

        /// <summary>
        /// Trims the string and puts a backslash in front unless it already starts with one. For
        /// example, "FR" becomes "\FR" and "\FR" stays the same, while an empty string becomes "\".
        /// </summary>
        public static String XBackSlashPlus(String cString)
        {
            cString = AllTrim(cString);
            if (SubStr3(cString, 1, 1) != "\\")
            {
                cString = ("\\" + cString);
            }
            return cString;
        }

        /// <summary>
        /// Forces a data file to hold exactly nParCnt records. A short file gets appended records,
        /// and a long file has every record after nParCnt deleted and is then packed. For example,
        /// 3 records with a target of 5 means two appends, and 7 records means deleting records 6
        /// and 7.
        /// </summary>
        public static void XCheckFileRecords(String cParFile, Int32 nParCnt)
        {
            Int32 nCnt2;
            XUseFile oFileToCheck = new XUseFile(cParFile, " ", true, false, 0);
            nCnt2 = (Int32)(oFileToCheck.LastRec);
            if (!(nCnt2 == nParCnt))
            {
                if (nCnt2 < nParCnt)
                {
                    // LastRec is read again after each append, so the loop stops on the file's
                    // real count rather than on a counted guess.
                    while ((nCnt2 <= (nParCnt - 1)))
                    {
                        oFileToCheck.NoLockAppend();
                        nCnt2 = (Int32)(oFileToCheck.LastRec);
                    }
                }
                // This isn't an else branch, but after the growth loop nCnt2 equals nParCnt, so
                // this block runs only when the file started out larger.
                if (nCnt2 > nParCnt)
                {
                    oFileToCheck.GoTo(nParCnt + 1);
                    while (!((Boolean)(oFileToCheck.EoF)))
                    {
                        oFileToCheck.LockDelete();
                        oFileToCheck.Skip(1);
                    }
                    oFileToCheck.Pack();
                }
            }
            oFileToCheck.Close();
            return;
        }
        /// <summary>
        /// Scans the first 31 entries of GLOaCDXLIST and marks the indexes for rebuild when a data
        /// file exists without its index file. It also marks them when the FOPN data file is
        /// missing under profile 5, creating that file from the FOPN.KSH structure. It returns
        /// false only when the multi-user gate can't be taken, and true otherwise, including when
        /// nothing needed doing.
        /// </summary>
        public static Boolean XCheckIndexFiles()
        {
            UInt32 nCnt, nCnt2;
            Boolean lMaintain = false;
            nCnt2 = 31;
            for (nCnt = 1; nCnt <= nCnt2; nCnt++)
            {
                // The loop counter is 1-based, so one is taken off to index the 0-based array, and
                // empty entries are skipped.
                if (!(Empty(GLOaCDXLIST[(Int32)nCnt-1])))
                {
                    if (File(XGetDatFileName((String)GLOaCDXLIST[(Int32)nCnt - 1])) && !(File(XGetCdxFileName((String)GLOaCDXLIST[(Int32)nCnt - 1]))))
                    {
                        lMaintain = true;
                    }
                    else
                    {
                        // The match against "FOPN" uses the runtime's inexact comparison rather
                        // than C# string equality.
                        if (!(File(XGetDatFileName((String)GLOaCDXLIST[(Int32)nCnt - 1]))) && 
                            __Usual.__InexactEquals(GLOaCDXLIST[(Int32)nCnt - 1], "FOPN") && (GLOnPROFILE == 5))
                        {
                            DbCreate(XGetDatFileName((String)GLOaCDXLIST[(Int32)nCnt - 1]), XFileStructureArray("FOPN.KSH"));
                            lMaintain = true;
                        }
                    }
                }
            }
            if (lMaintain)
            {
                // An argument of 0 shows no prompt and leaves the gate file open. On failure the
                // normal mode is restored and no index is built.
                if (!XCheckMultiIn(0))
                {
                    XCheckMultiOut();
                    return false;
                }
                // Every non-empty entry is rebuilt, not just the ones found missing.
                for (nCnt = 1; nCnt <= nCnt2; nCnt++)
                {
                    if (!Empty(GLOaCDXLIST[(Int32)nCnt-1]))
                    {
                        XMakeIndexFiles((String)GLOaCDXLIST[(Int32)nCnt - 1]);
                    }
                }
                XCheckMultiOut();
            }
            return true;
        }
        /// <summary>
        /// Closes any open IVSETSYS handle and reopens it with false and StopError.Multi, and Used
        /// tells whether that open worked. With nParAct 1 the user must confirm, with 2 the gate
        /// and two other global files are closed right after the check, and with any other value it
        /// simply returns true.
        /// </summary>
        public static Boolean XCheckMultiIn(Byte nParAct)
        {
            if (GLOoIVSETSYS != null)
            {
                GLOoIVSETSYS.Close();
            }
            GLOoIVSETSYS = new XUseFile("IVSETSYS", " ", false, false, StopError.Multi);
            if (GLOoIVSETSYS.Used)
            {
                if ((nParAct == 1))
                {
                    // The module goes ahead only when the message box returns 1. Any other answer
                    // reopens the normal handle and reports failure.
                    if (!(MsgBox("While running this module, program will not be available for other users.", "Multi User Warning ... ", 305) == 1))
                    {
                        XCheckMultiOut();
                        return false;
                    }
                }
                else
                {
                    if ((nParAct == 2))
                    {
                        GLOoIVSETSYS.Close();
                        GLOoIVSYSTEM.Close();
                        GLOoIVNUMBER.Close();
                    }
                }
                return true;
            }
            else
            {
                // Only an error whose OsCode matches BitsPerDword, and only with nParAct 1, shows
                // the other-users warning. Every failed open still ends by reopening the normal
                // handle.
                if (__Usual.__InexactEquals(IVarGet(GLOoIVSETSYS.ErrInfo, "OsCode"), BitsPerDword))
                {
                    if (nParAct == 1)
                    {
                        MsgBox("There are other users on the system running " + GLOcPROGNAME + ". You cannot run this module unless those users exit from the program.", "Multi User Warning ... ", 16);
                    }
                }
                XCheckMultiOut();
                return false;
            }
        }
        /// <summary>
        /// Closes the current IVSETSYS handle and reopens it with true and StopError.Lock, and
        /// always returns true. XCheckMultiIn calls it on each failure path.
        /// </summary>
        public static Boolean XCheckMultiOut()
        {
            if(GLOoIVSETSYS != null)
            {
                GLOoIVSETSYS.Close();
            }
            GLOoIVSETSYS = new XUseFile("IVSETSYS", " ", true, false, StopError.Lock);
            return true;
        }
        /// <summary>
        /// Each path global is resolved only while it is empty, so preset values win. It returns
        /// false when IVSYSTEM.KSH can't be found in the final data path, leaving the later globals
        /// untouched. Each folder is probed with DirChange, and the current folder is set back to
        /// the data path afterwards.
        /// </summary>
        public static Boolean XDefaultPathGlobals()
        {
        int nCnt;
        FileSpec oSpecFilePath;
        __Array aDirList;
        UInt32 nListLen, nCnt2;
        String cTestPath = "";
        // When run from a working folder containing XIDE or DEBUG, the data path is forced to
        // C:\FR\ even if it was already set.
        if (Instr("\\XIDE\\", Upper(WorkDir())) || Instr("\\DEBUG\\", Upper(WorkDir())))
        {
            GLOcDATAPATH = "C:\\FR\\";
        }
        if (Empty(GLOcDATAPATH))
        {
            // For example, a CurDir of FR\PROG becomes \FR\PROG\, and then C:\FR\PROG\ once the
            // drive is added under X#.
            GLOcDATAPATH = XBackSlashPlus(CurDir()) + "\\";
            if (IsXSharp)
            {
                GLOcDATAPATH = CurDrive() + ":" + GLOcDATAPATH;
            }
            if (!(File(GLOcDATAPATH + "IVSYSTEM.KSH")))
            {
                // If the marker file isn't in the current folder, the parent folder is tried, but
                // only when the path contains PROG\.
                if (Instr("PROG\\", Upper(GLOcDATAPATH)))
                {
                    cTestPath = XParentFolder(GLOcDATAPATH);
                    if (File(cTestPath + "IVSYSTEM.KSH"))
                    {
                        GLOcDATAPATH = cTestPath;
                    }
                }
            }
        }
        if (!(File(GLOcDATAPATH + "IVSYSTEM.KSH")))
        {
            return false;
        }
        if (Empty(GLOcPROGPATH))
        {
            GLOcPROGPATH = WorkDir();
        }
        if (Empty(GLOcTEMPPATH))
        {
            GLOcTEMPPATH = GLOcDATAPATH + "TEMP";
            // DirChange returns 0 on success, so a nonzero result means the folder is missing and
            // it is created.
            nCnt = DirChange(GLOcTEMPPATH);
            if (!(nCnt == 0))
            {
                DirMake(GLOcTEMPPATH);
            }
            GLOcTEMPPATH = XPlusBackSlash(GLOcTEMPPATH);
            DirChange(GLOcDATAPATH);
        }
        if (Empty(GLOcTRANPATH))
        {
                GLOcTRANPATH = GLOcDATAPATH + "TRANSFER";
                nCnt = DirChange(GLOcTRANPATH);
                if (!(nCnt == 0))
                {
                    DirMake(GLOcTRANPATH);
                    // TRN files are moved from the temp folder into the transfer folder only on
                    // the run that creates that folder. This relies on GLOcTEMPPATH already ending
                    // in a backslash from the step above.
                    aDirList = Directory(GLOcTEMPPATH + "*.TRN");
                    nListLen = ALen(aDirList);
                    for (nCnt2 = 1; nCnt2 <= nListLen; nCnt2++)
                    {
                        // Column 0 of each Directory row holds the file name, and it is
                        // right-trimmed before being joined to a folder.
                        oSpecFilePath = new FileSpec(GLOcTEMPPATH + RTrim((String)aDirList[(Int32)nCnt2 - 1, 0]));
                        oSpecFilePath.Move(GLOcTRANPATH + RTrim((String)aDirList[(Int32)nCnt2 - 1, 0]));
                    }
                }
                GLOcTRANPATH = XPlusBackSlash(GLOcTRANPATH);
                DirChange(GLOcDATAPATH);
        }
        if (Empty(GLOcLETRPATH))
        {
                GLOcLETRPATH = GLOcDATAPATH + "LETTERS";
                nCnt = DirChange(GLOcLETRPATH);
                if (!(nCnt == 0))
                {
                    DirMake(GLOcLETRPATH);
                    // In the same way, LTR files sitting in the data folder move into a newly
                    // created LETTERS folder.
                    aDirList = Directory(GLOcDATAPATH + "*.LTR");
                    nListLen = ALen(aDirList);
                    for (nCnt2 = 1; nCnt2 <= nListLen; nCnt2++)
                    {
                        oSpecFilePath = new FileSpec(GLOcDATAPATH + RTrim((String)aDirList[(Int32)nCnt2 - 1, 0]));
                        oSpecFilePath.Move(GLOcLETRPATH + RTrim((String)aDirList[(Int32)nCnt2 - 1, 0]));
                    }
                }
                GLOcLETRPATH = XPlusBackSlash(GLOcLETRPATH);
                DirChange(GLOcDATAPATH);
        }
        if (Empty(GLOcFECPPATH))
        {
            // Tries the data folder's FEC, then \FEC\, then \FR\FEC\. The last fallback swaps
            // \PROG\ for \FEC\ in the program path and is not probed. The folder is never created,
            // and the candidates already end in a backslash.
            GLOcFECPPATH = GLOcDATAPATH + "FEC\\";
            nCnt = DirChange(GLOcFECPPATH);
            if (!(nCnt == 0))
            {
                GLOcFECPPATH = "\\FEC\\";
            }
            nCnt = DirChange(GLOcFECPPATH);
            if (!(nCnt == 0))
            {
                GLOcFECPPATH = "\\FR\\FEC\\";
            }
            nCnt = DirChange(GLOcFECPPATH);
            if (!(nCnt == 0))
            {
                GLOcFECPPATH = StrTran(GLOcPROGPATH, "\\PROG\\", "\\FEC\\");
            }
            DirChange(GLOcDATAPATH);
        }
        if (Empty(GLOcDCLPPATH))
        {
            // Tries the data folder's DCLP, then \FR\DCLP, then \DCLP. If none of them exists, the
            // data folder's DCLP is created and used instead.
            GLOcDCLPPATH = GLOcDATAPATH + "DCLP";
            nCnt = DirChange(GLOcDCLPPATH);
            if (!(nCnt == 0))
            {
                cTestPath = "\\FR\\DCLP";
                nCnt = DirChange(cTestPath);
                if (!(nCnt == 0))
                {
                    cTestPath = "\\DCLP";
                    nCnt = DirChange(cTestPath);
                }
                if (!(nCnt == 0))
                {
                    DirMake(GLOcDCLPPATH);
                }
                else
                {
                    GLOcDCLPPATH = cTestPath;
                }
            }
            GLOcDCLPPATH = XPlusBackSlash(GLOcDCLPPATH);
            DirChange(GLOcDATAPATH);
        }
        return true;
        }
        /// <summary>
        /// Builds a new 12-row array on each call, so callers can change it freely. Each row pairs
        /// "G" with a code padded with spaces to 10 characters.
        /// </summary>
        public static __Array XDelCodeExceptions()
        {
            __Array aArray = new __Array();
            AAdd(aArray, new __Array("G", "VR_ADDNEW "));
            AAdd(aArray, new __Array("G", "VR_ADDTRIN"));
            AAdd(aArray, new __Array("G", "VR_ADRCHG "));
            AAdd(aArray, new __Array("G", "VR_CHGIN  "));
            AAdd(aArray, new __Array("G", "VR_CHGOUT "));
            AAdd(aArray, new __Array("G", "VR_CORRECT"));
            AAdd(aArray, new __Array("G", "VR_DUP    "));
            AAdd(aArray, new __Array("G", "VR_NADDRCH"));
            AAdd(aArray, new __Array("G", "VR_NAMECHG"));
            AAdd(aArray, new __Array("G", "VR_REACT  "));
            AAdd(aArray, new __Array("G", "VR_REINST "));
            AAdd(aArray, new __Array("G", "VR_UPDATE "));
            return aArray;
        }
        /// <summary>
        /// Reads the settings record that oSetSys currently points at. Five packed definition
        /// fields fill GLOaPUDEF, a 5 by 5 array, and fixed character positions in two other fields
        /// set the label and flag globals.
        /// </summary>
        public static void XFillPudef(XUseFile oSetSys)
        {
            Byte nCnt;
            Boolean lEmpty;
            String cPudef = "";
            lEmpty = false;
            GLOaPUDEF = ArrayNew(5, 5);

            for (nCnt = 1; nCnt <= 5; nCnt++)
            {
                switch (nCnt)
                {
                    case 1:
                        cPudef = (String)oSetSys.FIELDGET(PersonFields._fudef1);
                        break;
                    case 2:
                        cPudef = (String)oSetSys.FIELDGET(PersonFields._fudef2);
                        break;
                    case 3:
                        cPudef = (String)oSetSys.FIELDGET(PersonFields._fudef3);
                        break;
                    case 4:
                        cPudef = (String)oSetSys.FIELDGET(PersonFields._fudef4);
                        break;
                    case 5:
                        cPudef = (String)oSetSys.FIELDGET(PersonFields._fudef5);
                        break;
                    default:
                        break;
                }
                // An empty definition gets a whole default row. A filled one is sliced at fixed
                // positions: 1 to 15, 16, the LOG_EDIT position, 18 to 19 read as a number, and
                // the PROGRAM_SETUP position read as a number.
                if (Empty(cPudef))
                {
                    GLOaPUDEF[nCnt-1] = new __Array("User-Defined   ", " ", "C", 10, 0);
                    lEmpty = true;
                }
                else
                {
                    GLOaPUDEF[nCnt-1, 0] = SubStr(cPudef, 1, 15);
                    GLOaPUDEF[nCnt-1, 1] = SubStr(cPudef, 16, 1);
                    GLOaPUDEF[nCnt-1, 2] = SubStr(cPudef, LOG_EDIT, 1);
                    GLOaPUDEF[nCnt-1, 3] = Val(SubStr(cPudef, 18, 2));
                    GLOaPUDEF[nCnt-1, 4] = Val(SubStr(cPudef, PROGRAM_SETUP, 1));
                }
            }
            // Characters 21 to 40 of the board field give the location label, which defaults to
            // "Location".
            GLOcLOCLABEL = AllTrim(SubStr3((String)oSetSys.FIELDGET(PersonFields._fsetboard), 21, 20));
            if (Empty(GLOcLOCLABEL))
            {
                GLOcLOCLABEL = "Location";
            }
            // The client field packs several settings by position: a label in 1 to 15, Y flags at
            // 16, 17, 22 and 25, a length in 20 to 21 and an index choice at 28.
            GLOcSSNLABEL = RTrim(SubStr3((String)oSetSys.FIELDGET(PersonFields._fudfclnt), 1, 15));
            if (Empty(GLOcSSNLABEL))
            {
                GLOcSSNLABEL = "Voter ID";
            }
            GLOlENVGREET = (SubStr3((String)oSetSys.FIELDGET(PersonFields._fudfclnt), 16, 1) == "Y");
            GLOlENVSPOUSE = (SubStr3((String)oSetSys.FIELDGET(PersonFields._fudfclnt), 17, 1) == "Y");
            GLOnSSNLEN = (Byte)Val(SubStr3((String)oSetSys.FIELDGET(PersonFields._fudfclnt), 20, 2));
            // A length of 0, for example from blank characters, or one above CandidateIdMode is
            // set to CandidateIdMode.
            if (GLOnSSNLEN == 0 || GLOnSSNLEN > CandidateIdMode)
            {
                GLOnSSNLEN = CandidateIdMode;
            }
            GLOlSSNZEROS = (SubStr3((String)oSetSys.FIELDGET(PersonFields._fudfclnt), 22, 1) == "Y");
            GLOlBATCHPROC = (SubStr3((String)oSetSys.FIELDGET(PersonFields._fudfclnt), 25, 1) == "Y");
            // A Y or X at position 28 stores "Y", and anything else stores "N".
            GLOcLOCIDXYN = Instr(SubStr3((String)oSetSys.FIELDGET(PersonFields._fudfclnt), 28, 1), "YX") ? "Y" : "N";
        }
        /// <summary>
        /// Asks the resolver for the local host and returns the first entry of its address list as
        /// text.
        /// </summary>
        public static String XGetIPAddress()
        {
            String HostName;         // The name of this computer
            String IPAddress;        // The IP address of this computer

            // Get the name of this computer.
            HostName = System.Net.Dns.GetHostName();
            // Gets the IP address of this computer from its host name.
            IPAddress = System.Net.Dns.GetHostByName("").AddressList[0].ToString();

            return IPAddress;
        }
    }
    
}
