/*
 * Builds the user preferences tab page, whose main behaviour is choosing a help file. PBSelect
 * opens a file dialog on the path in the file name box, or on a default help file in the program
 * folder when the box is empty. It then writes the chosen path back into the box. PostInit links
 * that box's ParentFx to the parent window's FxHelp variable, and the properties expose the check
 * boxes and the box as usual values.
 */
using System;
using XSharp;
using VO;
using static XSharp.RT.Functions;
using usual = XSharp.__Usual;

#pragma warning disable 1591

public partial class TabUser : XTabPage
{
    protected VO.GroupBox? oDCMergeDefaultGB;
    protected XCheckBox? oDCElimDupsCBX;
    protected XCheckBox? oDCRelatedCBX;
    protected XCheckBox? oDCCombineCBX;
    protected XCheckBox? oDCBirthdateCBX;
    protected XCheckBox? oDCDeceasedCBX;
    protected VO.CheckBox? oDCGreetingCBX;
    protected XFixedText? oDCFxHelp;
    protected XSingleLineEdit? oDCFileNameSLE;
    protected VO.PushButton? oCCPBSelect;
    protected VO.GroupBox? oDCHelpFileGB;
    protected XCheckBox? oDCClipperKeysCBX;

    [XSharp.Internal.ClipperCallingConvention(new string[] { })] 
    public virtual usual PBSelect(params usual[] x)
    {
		VO.OpenDialog oFileSpec;
		string cFilter    = "";
		// The box content becomes the dialog's starting file; despite its name, cFilter holds a
		// path, not a filter pattern.
		cFilter    = (string)this.oDCFileNameSLE!.Buffer;
		if (Empty(cFilter))
		{
			// GLOcPROGPATH is joined directly to the file name, with no separator added between
			// them.
			cFilter    = ZipCodes.Functions.GLOcPROGPATH + "filpac.chm";
		}
		oFileSpec  = new VO.OpenDialog(new usual[] { this, cFilter });
		// The two arrays pair by position, pattern to description, and the last argument selects
		// the first pair, so compiled help files are listed first.
		oFileSpec.SetFilter(new XSharp.__Array(new usual[] { "*.CHM", "*.HLP" }), new XSharp.__Array(new usual[] { "Help Files", "Legacy Help Format" }), 1);
		oFileSpec.Show();
		// When the dialog returns no file, FileName is empty and the box keeps its previous text.
		if (!Empty(oFileSpec.FileName))
		{
		    this.oDCFileNameSLE!.Buffer = oFileSpec.FileName;
		}
		// The dialog is destroyed only after FileName has been read, since the path comes from it.
		oFileSpec.Destroy();
        return usual._NIL;
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })] 
    public override usual PostInit(params usual[] x)
    {
        // Same NIL padding as the email tab, here with four slots including oServer.
        int len = (x?.Length ?? 0);
        var oWindow = len>=1 ? x![0] : usual._NIL;
        var iCtlID = len>=2 ? x![1] : usual._NIL;
        var oServer = len>=3 ? x![2] : usual._NIL;
        var uExtra = len>=4 ? x![3] : usual._NIL;
    // Only the file name box is linked to FxHelp here; the check boxes get no ParentFx.
    this.oDCFileNameSLE!.ParentFx = IVarGet(oParentWD, "FxHelp" );
        return usual._NIL;
    }
    public virtual usual BirthdateCBX { get => this.oDCBirthdateCBX!;  }
    public virtual usual ClipperKeysCBX { get => this.oDCClipperKeysCBX!;  }
    public virtual usual CombineCBX { get => this.oDCCombineCBX!;  }
    public virtual usual DeceasedCBX { get => this.oDCDeceasedCBX!;  }
    public virtual usual ElimDupsCBX { get => this.oDCElimDupsCBX!;  }
    public virtual usual FileNameSLE { get => this.oDCFileNameSLE!;  }
    public virtual usual GreetingCBX { get => this.oDCGreetingCBX!;  }
    public virtual usual RelatedCBX { get => this.oDCRelatedCBX!;  }
}
#pragma warning restore 1591
