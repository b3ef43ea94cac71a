/*
 * Holds what every state report window shares: the handles of the data files, the state code and
 * the routines around a report run. OpenFiles opens the files in a fixed order and sets their
 * index orders, and subclasses call it before building their print object. PBPrevious gives prior
 * totals or a cash balance, opening the two transaction files itself if needed. RemoveTemps and
 * ShowOutputFiles deal with report output files. XWindowAxit closes every handle still set when
 * the window exits.
 */
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using System.Runtime.CompilerServices;
using VO;
using ZipCodes;
using static ZipCodes.Functions;

/// <summary>
/// The state report window
/// </summary>
public class StateRepWindow : XDataWindow
{
    #region USER CODE FROM XWINDOWHFD3 (START)

    protected byte nStyle;
    /// <summary>
    /// Each handle stays null until OpenFiles or PBPrevious assigns it. XWindowAxit closes only the
    /// handles that are not null.
    /// </summary>
    protected XUseFile oIvMaster;
    protected XUseFile oIvMastr2;
    protected XUseFile MasterSupFile;
    protected XUseFile ElleliaFile;
    protected XUseFile oIvRopnKsh;
    protected XUseFile ExpenseFile;
    protected XUseFile oIvLogHis;
    protected XUseFile oIvNoteKsh;
    protected XUseFile CpgFile;
    protected XUseFile ComFile;
    protected XUseFile MultiFile;

    /// <summary>
    /// cState is the state code a subclass sets, such as "PA". The constructor starts it as an
    /// empty string.
    /// </summary>
    protected string cState;

    public virtual __Usual RptState
    {
        get
        {
            return cState;
        }
        set
        {
            cState = (string)value;
        }
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual OpenFiles(params __Usual[] args)
    {
        __Usual nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        // Passing nothing or NIL selects 1, the order used when a report is opened.
        Default(ref nParAct, 1);
        // The files open one by one. The first file that is not Used ends the method with false,
        // and the handles assigned up to that point stay set, so XWindowAxit still closes them.
        oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
        if (!oIvMaster.Used)
        {
            return false;
        }
        oIvMaster.SetOrder("FILE");
        oIvMastr2 = new XUseFile("MASTR2", "MASTR2", true, false, 7);
        if (!oIvMastr2.Used)
        {
            return false;
        }
        oIvMastr2.SetOrder("FILE");
        MasterSupFile = new XUseFile("MASSUP", "MASSUP", true, false, 7);
        if (!MasterSupFile.Used)
        {
            return false;
        }
        MasterSupFile.SetOrder("FILE");
        oIvRopnKsh = new XUseFile("ROPN", "ROPN", true, false, 7);
        if (!oIvRopnKsh.Used)
        {
            return false;
        }
        oIvRopnKsh.SetOrder("DATE");

        ExpenseFile = new XUseFile("EOPN", "EOPN", true, false, 7);
        if (!ExpenseFile.Used)
        {
            return false;
        }
        ExpenseFile.SetOrder("DATE");
        oIvLogHis = new XUseFile("LOGHIS", "LOGHIS", true, false, 7);
        if (!oIvLogHis.Used)
        {
            return false;
        }
        oIvLogHis.SetOrder("LOG");
        CpgFile = new XUseFile("CPG", "CPG", true, false, 7);
        if (!CpgFile.Used)
        {
            return false;
        }
        CpgFile.SetOrder("CatCode");

        ComFile = new XUseFile("COM", "COM", true, false, 7);
        if (!ComFile.Used)
        {
            return false;
        }
        ComFile.SetOrder("CODE");

        if (oIvNoteKsh != null)
        {
            oIvNoteKsh = new XUseFile("NOTE", "NOTE", true, false, 7);
            if (!oIvNoteKsh.Used)
            {
                return false;
            }
            oIvNoteKsh.SetOrder("FILE");
        }

        // The IVDCL000 handle from an earlier call is closed before it is replaced, so running a
        // second report reopens it fresh.
        if (ElleliaFile != null)
        {
            ElleliaFile.Close();
        }
        ElleliaFile = new XUseFile("IVDCL000", "IVDCL000", false, false, 0);
        // XCdxDclxxx receives the new handle together with nParAct converted to a byte.
        XCdxDclxxx(ElleliaFile, (byte)nParAct);
        // nParAct picks the index order: 1 is ElleliaOrd01, 2 FORMDATE, 3 FORMNAME, 4 FORM and 5
        // NAME. Any other value sets no order here.
        if (__Usual.__InexactEquals(nParAct, 1))	//Opening
        {
            ElleliaFile.SetOrder("ElleliaOrd01");
        }
        else if (__Usual.__InexactEquals(nParAct, 2))
        {
            ElleliaFile.SetOrder("FORMDATE");
        }
        else if (__Usual.__InexactEquals(nParAct, 3))
        {
            ElleliaFile.SetOrder("FORMNAME");
        }
        else if (__Usual.__InexactEquals(nParAct, 4))
        {
            ElleliaFile.SetOrder("FORM");
        }
        else if (__Usual.__InexactEquals(nParAct, 5))
        {
            ElleliaFile.SetOrder("NAME");
        }
        return true;
    }

    /// <summary>
    /// Returns a running total for cType "RECEIPT" or "EXPENSE", or a cash balance for "BALANCE".
    /// Any other cType gives 0.00. If a transaction file cannot be opened here, the result is 0.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "cType", "dDate1" })]
    public virtual __Usual PBPrevious(params __Usual[] args)
    {
        int count = args != null ? args.Length : 0;
        __Usual cType = count >= 1 ? args[0] : __Usual._NIL;
        __Usual dDate1 = count >= 2 ? args[1] : __Usual._NIL;
        __Float cc;
        string cgl = "";
        cc = 0.00;
        if (oIvRopnKsh == null)
        {
            oIvRopnKsh = new XUseFile("ROPN", "ROPN", true, false, 7);
            if (!oIvRopnKsh.Used)
            {
                return 0;
            }
            oIvRopnKsh.SetOrder("DATE");
        }
        if (ExpenseFile == null)
        {
            ExpenseFile = new XUseFile("EOPN", "EOPN", true, false, 7);
            if (!ExpenseFile.Used)
            {
                return 0;
            }
            ExpenseFile.SetOrder("DATE");
        }
        if (__Usual.__InexactEquals(cType, "RECEIPT"))
        {
            oIvRopnKsh.GoTop();
            // The scan depends on the DATE order set on the file. It stops at the first record
            // dated on or after dDate1, or at end of file. Only rows of branch GLOnBRANCHNO count,
            // and only if _occi is not empty or _otype is "IK". For example, rows of 100 (same
            // branch, _occi set), 50 (other branch) and 25 (same branch, type "IK") sum to 125.
            while (oIvRopnKsh.FIELDGET(FormSymbols._odate) < dDate1 && !oIvRopnKsh.EoF)
            {
                if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FormSymbols._fbranch), GLOnBRANCHNO))
                {
                    if (!Empty(oIvRopnKsh.FIELDGET(FormSymbols._occi)) || __Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FormSymbols._otype), "IK"))
                    {
                        cc += (__Float)oIvRopnKsh.FIELDGET(FormSymbols._oamt);
                    }
                }
                oIvRopnKsh.Skip(1);
            }
        }
        else if (__Usual.__InexactEquals(cType, "EXPENSE"))
        {
            ExpenseFile.GoTop();
            while (ExpenseFile.FIELDGET(FormSymbols._odate) < dDate1 && !ExpenseFile.EoF)
            {
                if (__Usual.__InexactEquals(ExpenseFile.FIELDGET(FormSymbols._fbranch), GLOnBRANCHNO))
                {
                    if (!Empty(ExpenseFile.FIELDGET(FormSymbols._occi)) || __Usual.__InexactEquals(ExpenseFile.FIELDGET(FormSymbols._otype), "IK"))
                    {
                        cc += (__Float)ExpenseFile.FIELDGET(FormSymbols._oamt);
                    }
                }
                ExpenseFile.Skip(1);
            }
        }
        else if (__Usual.__InexactEquals(cType, "BALANCE"))
        {
            // Every account whose _fcash is "Y" adds its _fcode and a "~" to the list. Codes A and
            // B give "A~B~", which goes to XBalanceCalc with dDate1. The scan leaves the shared
            // account table at end of file.
            cgl = Space(0);
            GLOoIVGLACCT.GoTop();
            while (!GLOoIVGLACCT.EoF)
            {
                if (__Usual.__InexactEquals(GLOoIVGLACCT.FIELDGET(FormSymbols._fcash), "Y"))
                {
                    cgl = (string)((__Usual)cgl + GLOoIVGLACCT.FIELDGET(FormSymbols._fcode) + "~");
                }
                GLOoIVGLACCT.Skip(1);
            }
            cc = XBalanceCalc(cgl, (__Date)dDate1);
        }
        return cc;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override __Usual PostInit(params __Usual[] args)
    {
        // Only the style is set here; the base PostInit is not called.
        nStyle = 4;
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "cFolder", "cParameter" })]
    public virtual __Usual RemoveTemps(params __Usual[] args)
    {
        int count = args != null ? args.Length : 0;
        __Usual cFolder = count >= 1 ? args[0] : __Usual._NIL;
        __Usual cParameter = count >= 2 ? args[1] : __Usual._NIL;
        bool lrt = true;
        uint ln;
        string cDelete = "";
        string cDeleteError = "";
        __Array aFiles;

        // Delete All Previous Report Temp Files
        aFiles = Directory((string)(cFolder + cParameter), __Usual._NIL);
        for (ln = 1; ln <= ALen(aFiles); ln++)
        {
            // ln runs from 1 to ALen, while the array index starts at 0, hence ln - 1. Column 0 of
            // each entry holds the file name.
            cDelete = (string)(cFolder + aFiles[(int)ln - 1, 0]);
            if (!FErase(cDelete))
            {
                cDeleteError = DosErrString(FError());
                // An erase failure with empty error text is passed over silently. With error text,
                // the user is asked: No returns false at once, and Yes stops deleting and returns
                // true.
                if (!Empty(cDeleteError))
                {
                    if (!YesNoBox("Couldn't remove the previous report's temporary file:" + cDelete + ".  " +
                            cDeleteError + ".  The most " + "likely solution is to exit the Filpac program and try again.  Do you wish to continue?", "File Problem"))
                    {
                        return false;
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }	//ln

        return lrt;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "cExtension" })]
    public virtual __Usual ShowOutputFiles(params __Usual[] args)
    {
        __Usual cExtension = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        OpenDialog cParamDlg;
        cParamDlg = new OpenDialog(this, "");
        cParamDlg.InitialDirectory = GLOcDCLPPATH;
        // Filter index 2 makes "Output Files (*.cExtension)" the starting choice. The dialog only
        // browses GLOcDCLPPATH: the chosen file is not used, and the method returns NIL.
        cParamDlg.SetFilter(
            new __Array(new __Usual[] { "*.*", "*." + cExtension }),
            new __Array(new __Usual[] { "All Files (*.*)", "Output Files (*." + cExtension + ")" }),
            2);
        cParamDlg.Show();
        cParamDlg.Destroy();

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual XWindowAxit(params __Usual[] args)
    {
        if (oIvMaster != null)
        {
            oIvMaster.Close();
        }
        if (oIvMastr2 != null)
        {
            oIvMastr2.Close();
        }
        if (MasterSupFile != null)
        {
            MasterSupFile.Close();
        }
        if (oIvRopnKsh != null)
        {
            oIvRopnKsh.Close();
        }
        if (ExpenseFile != null)
        {
            ExpenseFile.Close();
        }
        if (oIvLogHis != null)
        {
            oIvLogHis.Close();
        }
        if (oIvNoteKsh != null)
        {
            oIvNoteKsh.Close();
        }
        if (MultiFile != null)
        {
            MultiFile.Close();
        }
        if (CpgFile != null)
        {
            CpgFile.Close();
        }
        if (ComFile != null)
        {
            ComFile.Close();
        }
        if (ElleliaFile != null)
        {
            ElleliaFile.Close();
        }
        return __Usual._NIL;
    }

    #endregion USER CODE FROM XWINDOWHFD3 (END)

    #region Constructor and Destructor

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public StateRepWindow(params __Usual[] args) : base(args)
    {

        #region USER CODE FROM XWINDOWHFD3 (START)
        // This gives RptState an empty string rather than null until a subclass assigns its code.
        cState = cState ?? "";
        #endregion USER CODE FROM XWINDOWHFD3 (END)

    }
    #endregion
}
