using System;
using XSharp;
using static ZipCodes.Functions;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

public class XAPP : VO.App
{
    private const uint MessageBoxError = 4112u;
    private const int OsErrShareViolation = 32;

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Start(params __Usual[] args)
    {
        // Sets the dynamic memory size before any globals or files are touched.
        XSharp.VO.Functions.DynSize(80);

        /* Globals Initialize */
        GLOlISXSHARP                = true; //bug 10781, XSharp for compiled  name determination
        // This build number is written to IVSETSYS when it differs from the stored one.
        GLOnBUILDNUM                = 1547;

        // WHEN UPDATING CHANGE XInitGlobalArrays() GLOcLNAME
        GLOnPASSWORD                = 10;  //bug FW7203 SELECT PASSWORD OCCUPIED
        GLOnTemFlag                 = 0; //bug 10827 server codes reboot problem
        GLOcPROGNAME                = "Tordanix";
        // The help file path is built from the current directory at start-up, so changing the
        // working directory later does not move it.
        GLOcHELPFILE                = "\\" + Core.CurDir() + "\\tordanix.chm";
        GLOcVERSION                 = "5.32"; //BUG 13070 sHORTEN ABOUT WINDOW
        GLOdPROGDATE                = RT.CToD("06/30/2024"); //BUG 13070 sHORTEN ABOUT WINDOW
        GLOlDEMO                    = false;     // Demo program only modules 1 & 4
        GLOcEUSERNAME               = Core.Space(0);  // External User name.
        GLOcEPASSWORD               = Core.Space(0);  // External User Password.

        /* GLOlVALIDCODES CONTROLS THE MODULES ENABLED.  IT IS A NUMBER IDENTIFYING THE MODULE
           WHICH IS PROTECTED AND THE CHECKSUM OF THAT MODULE.  CODES ARE IN GLOaModuleCodesArray.
           WHEN THE FIRST CHECK IS PASSED, THIS IS SET TO FALSE.  */
        GLOlValidCodes              = true;

        GLOlStreetUnique            = true; //true=FORCE STREET FIELD MUST EXIST;
        GLOlSEARCHCODED             = false; //preloading SEARCH NAMES slows down find by name //bug 9162

        VOGUIClasses.Functions.EnableAppVisualTheme(true);

        byte nError;
        // StartInitProg returns 0 on success or one of the codes handled below. Codes without a
        // message, such as 4, still quit silently.
        nError = (byte)StartInitProg();

        if (nError > 0)
        {
            if (nError == 1)
            {
                MsgBox("Cannot create or update IVSYSTEM file.  Trying to find data in the following folder: " + GLOcDATAPATH, GLOcPROGNAME, MessageBoxError);
            }
            else if (nError == 2)
            {
                MsgBox("A copy of " + GLOcPROGNAME + " is already running.", GLOcPROGNAME, MessageBoxError);
            }
            else if (nError == 3)
            {
                MsgBox("Multi user warning:   Another user is running the maintenance module.\r\nYou cannot run the program until the maintenance is completed.", GLOcPROGNAME, MessageBoxError);
            }
            else if (nError == 5)
            {
                MsgBox("There are other users on the system running " + GLOcPROGNAME + ". You cannot run SYSTEM INITIALIZATION unless those users exit from the program.", GLOcPROGNAME, MessageBoxError);
            }
            else if (nError == 6)
            {
                MsgBox("Program cannot open some of the necessary files. You cannot run the program.", GLOcPROGNAME, MessageBoxError);
            }
            else if (nError == 7)
            {
                MsgBox("The committee name has been modified without authorization. You cannot run the program.", GLOcPROGNAME, MessageBoxError);
            }
            else if (nError == 8)
            {
                MsgBox("Can't find a database in " + GLOcDATAPATH, GLOcPROGNAME, MessageBoxError);
            }
            XQuit(0);
            return __Usual._NIL;
        }

        GLOoSHELLWIN = new MainShellWindow(this);
        // An "X" in the winmaxed field opens the window maximized and skips the saved geometry.
        if (__Usual.__InexactEquals(GLOoIVOPERID.FIELDGET(WindowSymbols._fwinmaxed), "X"))
        {
            GLOoSHELLWIN.Show(1);
        }
        else if (__Usual.__InexactEquals(GLOoIVOPERID.FIELDGET(WindowSymbols._fwinorigx), 0) ||
                 __Usual.__InexactEquals(GLOoIVOPERID.FIELDGET(WindowSymbols._fwinorigy), 0) ||
                 __Usual.__InexactEquals(GLOoIVOPERID.FIELDGET(WindowSymbols._fwinsizex), 0) ||
                 __Usual.__InexactEquals(GLOoIVOPERID.FIELDGET(WindowSymbols._fwinsizey), 0) ||
                 GLOoIVOPERID.FIELDGET(WindowSymbols._fwinorigx) > GLOoIVOPERID.FIELDGET(WindowSymbols._f43pwidth) ||
                 GLOoIVOPERID.FIELDGET(WindowSymbols._fwinorigy) > GLOoIVOPERID.FIELDGET(WindowSymbols._f43pheight))
        {
            GLOoSHELLWIN.Size = new VO.Dimension(1028, 720);
            GLOoSHELLWIN.Show(3);
        }
        else
        {
            GLOoSHELLWIN.Origin = new VO.Point(GLOoIVOPERID.FIELDGET(WindowSymbols._fwinorigx), GLOoIVOPERID.FIELDGET(WindowSymbols._fwinorigy));
            GLOoSHELLWIN.Size = new VO.Dimension(GLOoIVOPERID.FIELDGET(WindowSymbols._fwinsizex), GLOoIVOPERID.FIELDGET(WindowSymbols._fwinsizey));
            GLOoSHELLWIN.Show(0);
        }

        // The password, branch and state prompts need the shell window to exist first, which is
        // why they run here, after it is shown.
        nError = (byte)StartInitWindows(GLOoSHELLWIN);
        if (nError == 1)
        {
            XQuit(1);
            return __Usual._NIL;
        }

        Exec();
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual StartInitProg(params __Usual[] args)
    {
        /* ***********************************************************************
          XSTARTPRESET

          VALUE: Initialize DBFCDX read and write of dbf files. Check for program
          failures and program compatibility. Set preliminary system-wide
          variables.

          paramater: none

          RETURNS: byte - 0 = no prbblems, 1 = can't find system file or it was not
          written when read,
          3 = Another user maintaining system,
          5 = Other users are running the program,
          6 = can't open all of the global files,
          7 = committee name has been changed,
          8 = Can't find a database in data folder

          ************************************************************************ */
        Core.SetDeleted(true);
        Core.SetCentury(true);
        Core.SetDateCountry(1);
        // Collation, date format and the DBFCDX driver are set before any table opens, so that
        // indexes built or read later sort the same way.
        Core.SetCollation((string)WindowSymbols._clipper);
        Core.SetAnsi(false); //bug 7854 insert control char into character field
        RT.RddSetDefault("DBFCDX");
        RT.RddInfo(104, false); //bug 10238 slow insert

        GLOdENTRYDATE               = RT.Today();      // Global Entry Date
        GLOcENTRYTYPE               = Core.Space(1);     // Global Entry Type & Master Entry
        GLOcENTRYCODE               = Core.Space(10);    // Global Entry Code & Master Entry
        GLOcENTRYDESC               = Core.Space(40);    // Global Entry Description & Master Entry

        GLOcOPERATOR                = SELVEVIK.Exe.Functions.UserName();       // Users NT login name.
        GLOcCOMPUTER                = Core.Upper(Core.AllTrim(SELVEVIK.Exe.Functions.ComputerName())); // Bug 8014
        // Named servers or a Windows Server OS count as terminal-server use.
        if (!(GLOcCOMPUTER == "SERVER-ONE.example" ||
              GLOcCOMPUTER == "SERVER-TWO.example" ||
              RT.__StringEquals(Core.OS(), "Windows Server")))
        {
            GLOlTERMSERV = false; //BUG 11294
        }
        else
        {
            GLOlTERMSERV = true;
        }

        // On the listed machines, or when an administrator runs on a terminal server, a fixed
        // operator name replaces the login name.
        if (!(!RT.__StringEquals(GLOcCOMPUTER, "DEVBOX-1.example") &&
              !RT.__StringEquals(GLOcCOMPUTER, "DEVBOX-2.example") &&
              !RT.__StringEquals(GLOcCOMPUTER, "DEVBOX-3.example") &&
              !RT.__StringEquals(GLOcCOMPUTER, "DEVBOX-4.example") &&
              !RT.__StringEquals(GLOcCOMPUTER, "DEVBOX-5.example") &&
              !RT.__StringEquals(GLOcCOMPUTER, "DEVBOX-6.example") &&
              !RT.__StringEquals(GLOcCOMPUTER, "DEVBOX-7.example") &&
              !RT.__StringEquals(GLOcCOMPUTER, "DEVBOX-8.example")) ||
            (GLOlTERMSERV && RT.__StringEquals(Core.Upper(GLOcOPERATOR), "ADMINISTRATOR")))
        {
            GLOcOPERATOR = "SAMPLE.OPERATOR";                                               //bug 5840 xmail works
        }

        GLOcIMESSAGE                = Core.Space(5);     // Message Number replaced to interpret messages.
        GLOnBRANCHNO                = 0;
        GLOnBRNRECNO                = 1;

        //** IDENTIFY SERVER FILE PATHS
        if (!XDefaultPathGlobals())
        {
            return 8; //database not found
        }

        // IVSYSTEM is updated before anything else opens data files, because the later file checks
        // depend on access it sets up; a failure here is reported to the user as code 1.
        if (!XUpdateIvSystem()) //To be done first so program can
        {
            return 1;            //get access to data files.
        }

        //bug 15267
        if (RT.Empty(RT.Directory(GLOcDATAPATH + "*.KSH", __Usual._NIL)))
        {
            MsgBox("Couldn't find database in " + GLOcDATAPATH + ".  Checking default folders.");
            GLOcPROGPATH = Core.Space(0);
            GLOcDATAPATH = Core.Space(0);
            GLOcTEMPPATH = Core.Space(0);
            GLOcFECPPATH = Core.Space(0);
            GLOcDCLPPATH = Core.Space(0);
            XDefaultPathGlobals(); //bug 15349 database not found on local drive use default folder
        }

        XCheckFileRecords("IVSETSYS", 1);
        GLOoIVSETSYS = new XUseFile("IVSETSYS", " ", true, false, 10);
        if (!(bool)GLOoIVSETSYS.Used)
        {
            // OS error 32 (share violation) on IVSETSYS means another user holds it open
            // exclusively for maintenance. Any other open failure is reported as code 6.
            if (__Usual.__InexactEquals(RT.IVarGet(__Usual.ToObject(GLOoIVSETSYS.ErrInfo), "OsCode"), OsErrShareViolation))
            {
                return 3; //another user is running maintenance module
            }
            return 6; //database files open error
        }

        // The election date is the 8 characters at position 61 of the preclnt field, read as
        // YYYYMMDD. If those characters are blank or not a valid date, the end of the current
        // cycle is used instead.
        GLOdELECTDATE               = RT.SToD(Core.SubStr3((string)GLOoIVSETSYS.FIELDGET(WindowSymbols._fpreclnt), 61, 8));
        if (RT.Empty(GLOdELECTDATE))
        {
            GLOdELECTDATE           = XCycleEnd(RT.Today());
        }

        GLOcELECTCODE               = Core.SubStr3((string)GLOoIVSETSYS.FIELDGET(WindowSymbols._fpreclnt), 69, 5);
        // Any non-blank text in the 40 characters at positions 21-60 of preclnt turns the social
        // security number display on.
        GLOcSSNIDXYN                = RT.Empty(Core.SubStr3((string)GLOoIVSETSYS.FIELDGET(WindowSymbols._fpreclnt), 21, 40)) ? "N" : "Y";   //Y=display soc sec num on name screen

        //******UPDATE PROFILE NUMBER**********************************************
        if (__Usual.__InexactNotEquals(GLOnBUILDNUM, GLOoIVSETSYS.FIELDGET(WindowSymbols._fbuildnum)))
        {
            GLOoIVSETSYS.RecLock();
            GLOoIVSETSYS.FIELDPUT(WindowSymbols._fbuildnum, GLOnBUILDNUM);
            GLOoIVSETSYS.FIELDPUT(WindowSymbols._fupddate, GLOdPROGDATE);
            GLOoIVSETSYS.RecUnLockCommit();
        }

        XFillPudef(GLOoIVSETSYS);

        GLOnPROFILE                 = (ushort)GLOoIVSETSYS.FIELDGET(WindowSymbols._flicense);  // Program Version. see XSetGlobalFileMode in _Generic.prg

        GLOlOWNCNTY                 = __Usual.__InexactEquals(GLOoIVSETSYS.FIELDGET(WindowSymbols._fowncnty), "Y");
        GLOlDUPREADY                = RT.__StringEquals(Core.SubStr3((string)GLOoIVSYSTEM.FIELDGET(WindowSymbols._fuservars), 9, 1), "Y");

        //bug 10219 fix 8186
        GLOaCDXLIST = RT.ArrayNew(31);  //aCDXList must be defined bug 10130
        // Every one of the 31 slots is set to a single space before the names are filled in, so no
        // element is left NIL. The 31 names below cover indexes 0-30; a new entry needs both the
        // ArrayNew size and this loop bound raised.
        for (uint nContadorAux = 1; nContadorAux <= 31; nContadorAux++)
        {
            GLOaCDXLIST[(int)nContadorAux - 1] = Core.Space(1);
        }
        // The last entry is MASTER at index 30.
        GLOaCDXLIST[0] = "IVOPERID";
        GLOaCDXLIST[1] = "IVOLDNEW";
        GLOaCDXLIST[2] = "CHNG";
        GLOaCDXLIST[3] = "COM";     // Committee Name and Address.
        GLOaCDXLIST[4] = "CPG";     // Corporate Party Index.
        GLOaCDXLIST[5] = "FECEO";   // Fec Employer Occupation.
        GLOaCDXLIST[6] = "GLA";     // Global Alpha Index.
        GLOaCDXLIST[7] = "GROUPS";  // Work file built from IVREGS lookup file
        GLOaCDXLIST[8] = "LOC";     // Location / Entry Index.
        GLOaCDXLIST[9] = "PCT";    // Precinct File
        GLOaCDXLIST[10] = "RPT";    // Report Request Settings File.
        GLOaCDXLIST[11] = "DOC";    // Stored Letters Index File.
        GLOaCDXLIST[12] = "IMPORT"; // PC Import File.  Used by dialog only.
        GLOaCDXLIST[13] = "LOGHIS"; // History Log Index File.
        GLOaCDXLIST[14] = "SOC";    // Occupation File.
        GLOaCDXLIST[15] = "ZIP";    // ZipCode file.  Used by dialog only.
        GLOaCDXLIST[16] = "COUNTY";
        GLOaCDXLIST[17] = "FOPN";    // FRANCHISE OPEN FOR BUSINESS
        GLOaCDXLIST[18] = "WOPN";    // WOHRPA
        GLOaCDXLIST[19] = "VOPN";    // VOLUNTRY ASSOC GROUPS FILE
        GLOaCDXLIST[20] = "GOPN";    // GREEKS AND CLUBS
        GLOaCDXLIST[21] = "ROPN";    // RESTAURANTS AND BARS TO ORDER
        GLOaCDXLIST[22] = "EOPN";    //WEDDING PLANNED - EVENT ORGANIZER TO OrDER
        GLOaCDXLIST[23] = "IOPN";     //INDUSTRY ORGS
        GLOaCDXLIST[24] = "CREG";    // RESIDENCE CITY STATE
        GLOaCDXLIST[25] = "NOTE";   // Individual note key.
        GLOaCDXLIST[26] = "LINK";
        GLOaCDXLIST[27] = "BATCH";  //SPEED UP IMPORT FILE INDEX OF BATCH
        GLOaCDXLIST[28] = "MASSUP";   //bug 10887 see ProcessFileReadUpdate()
        GLOaCDXLIST[29] = "MASTR2";   //bug 10887 see ProcessFileReadUpdate()
        GLOaCDXLIST[30] = "MASTER";   // Entry File.

        /* SEE THAT FOR ALL FILES IN A FILE SET, ALL SCHEMAS ARE EQUAL */
        bool lGoForward = XCheckIndexFiles();
        // A false result is always reported as code 5, other users running the program, whatever
        // the cause inside XCheckIndexFiles.
        if (!lGoForward)     // This function will change global variables as needed.
        {
            return 5;    //other users are running the program!!!!!
        }

        //bug 9873 mass updates not signed off
        XGlobalFiles cntFilesObj;
        cntFilesObj = new XGlobalFiles();
        cntFilesObj.OpenAllGlobalFiles();

        lGoForward = (bool)cntFilesObj.AllFilesOpen;
        // AllFilesOpen is read before Destroy, since the object is not used after that.
        cntFilesObj.Destroy();
        // The reference is cleared only when no garbage collection is in progress.
        if (!RT.InCollect())
        {
            cntFilesObj = null;
        }
        if (!lGoForward)
        {
            return 6; //database files open error
        }

        // Reads all advanced settings from IVSYSTEM and IVBRANCH database files
        XSetUserParams();

        //CHECK FOR CORRECT VOPNER IN IVBRANCH
        GLOoIVBRANCH.GoTop();
        // Only branches with a non-blank branch code are checked. The first branch whose stored
        // vop value differs from XBranchVopNumber stops start-up with code 7.
        while (!(bool)GLOoIVBRANCH.EoF)
        {
            if (!RT.Empty(GLOoIVBRANCH.FIELDGET(WindowSymbols._f20brn)))
            {
                if (__Usual.__InexactNotEquals(GLOoIVBRANCH.FIELDGET(WindowSymbols._f20vop), XBranchVopNumber((string)GLOoIVBRANCH.FIELDGET(WindowSymbols._f20brn))))
                {
                    return 7; //VOPERID DONE DOESN'T MATCH FOR SOME BRANCHES
                }
            }
            GLOoIVBRANCH.Skip(1);
        }

        return 0;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oParent" })]
    public virtual __Usual StartInitWindows(params __Usual[] args)
    {
        // oParent is optional. If no argument is passed it is NIL.
        __Usual oParent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        SysBranWindow oBrn = null;
        StateChangeDiag oDWState;
        string cBrn;
        /* *****************************************************************************
           *   Password Checking and Screen Initialization for Windows
           * ***************************************************************************** */
        if (!XPassWord(__Usual.ToObject(oParent), 1)) //Check if password is entered correctly
        {
            return 1;   // Cancelled Password attempt
        }
        //SCREEN RESOLUTION TO SHOW FULL WINDOWS AND STATUS BAR
        if (VOWin32APILibrary.Functions.GetSystemMetrics(1) < 600 ||
            VOWin32APILibrary.Functions.GetSystemMetrics(0) < 800)
        {
            XSBeep();
            MsgBox("The display resolution is less than 600 by 800 pixels. You will not be able to see full windows and the status bar messages.",
                "Screen Resolution ...",
                4160u);
        }

        // The branch picker is shown only when more than one branch exists. It is destroyed at the
        // end only if it was created.
        if (!XBranchSingle())
        {
            oBrn = new SysBranWindow(oParent);
            oBrn.Show();
        }

        cBrn                        = Core.RTrim(XBranchName());
        GLOoSHELLWIN.Caption = GLOcPROGNAME + Core.Space(6) + cBrn;

        // The branch globals must be loaded before XInitGlobalArrays and before the state check
        // that reads GLOcBRNSTATE.
        XBranchGlobals();
        XInitGlobalArrays();

        // See if the IVBRANCH.fBrnState is empty, if so, post StateChanged Window
        if (RT.Empty(GLOcBRNSTATE))
        {
            // An empty branch state turns on demo mode before the state dialog opens. Cancelling
            // that dialog ends start-up with 1.
            GLOlDEMO = true;
            oDWState = new StateChangeDiag(oParent, true);
            oDWState.Show();
            if (!(bool)RT.IVarGet(__Usual.ToObject(oParent), "StateChanged"))
            {
                //User canceled the state change.  Program must stop.
                return 1;
            }
        }

        if (oBrn != null)
        {
            oBrn.Destroy();
            if (!RT.InCollect())
            {
                oBrn = null;
            }
        }

        return 0;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual XQuit(params __Usual[] args)
    {
        // Global files are closed first, then IVSETSYS and IVSYSTEM. The null checks cover an
        // early quit made before those files were opened.
        XGlobalFiles cntFilesObj;
        cntFilesObj = new XGlobalFiles();
        cntFilesObj.CloseAllGlobalFiles();
        cntFilesObj.Destroy();
        if (!RT.InCollect())
        {
            cntFilesObj = null;
        }
        if (GLOoIVSETSYS != null)
        {
            GLOoIVSETSYS.Close();
        }
        if (GLOoIVSYSTEM != null)
        {
            GLOoIVSYSTEM.Close();
        }
        Quit();
        return 0;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner" })]
    public XAPP(params __Usual[] args) : base(args)
    {
    }
}
