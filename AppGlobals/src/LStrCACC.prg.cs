/*
 * An incremental-search edit control over the street data server oCtrlFile. Typed characters build
 * an uppercase prefix from the text left of the caret and seek it, arrow keys step records, and
 * Backspace and Delete shorten the prefix. After a move, the record number goes into nRecordNo,
 * the sDatField value into the text, and SYNCHRONIZE and StatBar follow. CallGridMe opens an
 * XF3BrowseWin list, and the list reports back through CallBackFromGridMe. StreetSeekAcc returns 1
 * on a hit and 2 on a miss.
 */
using XSharp;
using ZipCodes;
using VO;
using static XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

public class XStreetCodeACC : XCodeBASE
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
	public XStreetCodeACC(params XSharp.__Usual[] args) : base(args) { }


private const int WM_KEYDOWN = 256;
private const int WM_CHAR = 258;
private const int VK_BACK = 8;
private const int VK_UP = 38;
private const int VK_DOWN = 40;
private const int VK_DELETE = 46;

protected string cStreet;

public virtual __Usual CallBackFromGridMe(params __Usual[] args)
{
// Missing arguments become NIL; only result 1 with a positive record moves the file, otherwise the
// current record is reloaded as is.
__Usual nParResult = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
__Usual nParRecno = (args != null && args.Length >= 2) ? args[1] : __Usual._NIL;
if (__Usual.__InexactEquals(nParResult, 1) && (nParRecno > 0))
{
	((VO.DataServer)oCtrlFile).GoTo(nParRecno);
}
lF3Scroll = true;
this.TextValue = AllTrim((string)((VO.DataServer)oCtrlFile).FIELDGET(sDatField));
nRecordNo = (uint)((VO.DataServer)oCtrlFile).RecNo;
SYNCHRONIZE();
StatBar(1);
return __Usual._NIL;
}

/// <summary>
/// Late-bound read of oControl:Size:Width, so every control passed needs a Size with a Width.
/// </summary>
private static __Usual SizeWidth(__Usual oControl)
{
	return RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(oControl), "Size")), "Width");
}

public override __Usual CallGridMe(params __Usual[] args)
{
// Example: widths 100, 40, 30, 30 and 50 give 16 + 250 = 266 for the browse form.
int nFormWidth = (int)((__Usual)16 +
			(SizeWidth(PControl) +
			SizeWidth(RT.IVarGet(__Usual.ToObject(PControl), "StrtypeControl")) +
			SizeWidth(RT.IVarGet(__Usual.ToObject(PControl), "PreDirControl")) +
			SizeWidth(RT.IVarGet(__Usual.ToObject(PControl), "PostDirControl")) +
			SizeWidth(RT.IVarGet(__Usual.ToObject(PControl), "HouseNumControl"))));

RT.IVarPut(oParentWD, "Pointer", new __Usual(new VO.Pointer(5)));

ListGrid = new __Usual(new XF3BrowseWin(this.Owner));

// The list is anchored to the house-number control and gets this control as its callback target,
// along with the data server and control name.
RT.Send(ListGrid, "InitValues", RT.IVarGet(__Usual.ToObject(PControl), "HouseNumControl"), new __Usual(this), nFormWidth, 8, 5, new __Usual(oCtrlFile), cCtrlName);
RT.Send(ListGrid, "GetReady");
RT.IVarPut(oParentWD, "Pointer", new __Usual(new VO.Pointer(6)));
RT.Send(ListGrid, "Show");

return __Usual._NIL;
}

public override __Usual Dispatch(params __Usual[] args)
{
   __Usual oEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
   short nKey;
   string cKey = "";
   uint nResult;
   uint nStart;
   uint nRecNo;

// Only WM_CHAR and WM_KEYDOWN are handled; other messages and unhandled keys fall through to
// base.Dispatch.
if (RT.IVarGet(__Usual.ToObject(oEvent), "Message") == WM_CHAR)
{
	nKey    = (short)RT.IVarGet(__Usual.ToObject(oEvent), "wParam");
   	cKey    = Space(0);

   	nRecNo  = (uint)((VO.DataServer)oCtrlFile).RecNo;
   	nStart  = (uint)RT.IVarGet(__Usual.ToObject(((VO.Edit)this).Selection), "start");
	// With the caret at or past TextLimit, the key is swallowed without a seek.
	if ((__Usual)nStart >= ((VO.Edit)this).TextLimit)
	{
      return 1;
	}
	if ((nKey >= 32) && (nKey <= 127))  // valid keystroke
	{
		lF3Scroll = true;
		if (nStart != 0)
		{
	   		// Text after the caret is dropped. Example: text "MAIN ST", caret 2, key 'r' gives
	   		// "MA" + "r" = "MAR".
	   		cKey = Upper(LTrim(SubStr3((string)this.TextValue, 1, nStart)));
		}
		cKey = Upper(cKey + Chr((uint)nKey));
		// A prefix that is empty after trimming, such as a space typed at caret 0, parks the file
		// at EOF and clears the text.
		if (RT.Empty(cKey))
		{
    			GotoEof();
       			this.TextValue = Space(0);
				SYNCHRONIZE();
				((VO.Edit)this).Selection = new __Usual(new VO.Selection(0, 0));
		}
		else
		{
		   // On a hit the full field value replaces the text and the caret moves one past the
		   // typed character, so the next key extends the prefix.
		   nResult = (uint)StreetSeekAcc(cKey);
		   if (nResult == 1)
		   {
		      nRecordNo = (uint)((VO.DataServer)oCtrlFile).RecNo;
		      this.TextValue = ((VO.DataServer)oCtrlFile).FIELDGET(sDatField);
		      SYNCHRONIZE();
		      ((VO.Edit)this).Selection = new __Usual(new VO.Selection(nStart + 1, nStart + 1));
		      StatBar(1);
		      return 1;
		   }
		   else
		   {
		      ((VO.DataServer)oCtrlFile).GoTo(nRecNo);
		      nRecordNo = (uint)((VO.DataServer)oCtrlFile).RecNo;
		      this.TextValue = ((VO.DataServer)oCtrlFile).FIELDGET(sDatField);
		      SYNCHRONIZE();
		      ((VO.Edit)this).Selection = new __Usual(new VO.Selection(nStart, nStart));
		      return 1;
		   }
		}
	}
}
else if (RT.IVarGet(__Usual.ToObject(oEvent), "Message") == WM_KEYDOWN)
{
	nKey    = (short)RT.IVarGet(__Usual.ToObject(oEvent), "wParam");
	nStart  = (uint)RT.IVarGet(__Usual.ToObject(((VO.Edit)this).Selection), "start");
	if (nKey == VK_UP)
	{
		// At BoF it beeps and stays, but the text is still reloaded and the caret reset to 0.
		if (!(bool)((VO.DataServer)oCtrlFile).BoF)
		{
	  		((VO.DataServer)oCtrlFile).Skip(-1);
		}
		else
		{
			ZipCodes.Functions.ShortBeep();
		}
	 	nRecordNo = (uint)((VO.DataServer)oCtrlFile).RecNo;
        this.TextValue = AllTrim((string)((VO.DataServer)oCtrlFile).FIELDGET(sDatField));
  		SYNCHRONIZE();
	    StatBar(1);
		((VO.Edit)this).Selection = new __Usual(new VO.Selection(0, 0));
   		lF3Scroll = true;
		return 1;
	}
	else if (nKey == VK_DOWN)
	{
		((VO.DataServer)oCtrlFile).Skip(1);
		// Stepping past the last record hits EoF; stepping back keeps the control on a real
		// record.
		if ((bool)((VO.DataServer)oCtrlFile).EoF)
		{
	  		ZipCodes.Functions.ShortBeep();
			((VO.DataServer)oCtrlFile).Skip(-1);
		}
		nRecordNo = (uint)((VO.DataServer)oCtrlFile).RecNo;
        this.TextValue = AllTrim((string)((VO.DataServer)oCtrlFile).FIELDGET(sDatField));
  		SYNCHRONIZE();
	    StatBar(1);
		((VO.Edit)this).Selection = new __Usual(new VO.Selection(0, 0));
   		lF3Scroll = true;
		return 1;
	}
	else if (nKey == VK_BACK)
	{
		// At caret 0 nothing changes; at caret 1 the search empties and parks at EOF; otherwise
		// the text is cut to one character fewer, without a new seek.
		if (nStart != 0)
		{
			if (nStart == 1)
			{
	    			GotoEof();
       				this.TextValue = Space(0);
				nStart = 0;
			}
			else
			{
		    		nStart = nStart - 1;
				this.TextValue = AllTrim(SubStr3((string)this.TextValue, 1, nStart));
			}
			SYNCHRONIZE();
			((VO.Edit)this).Selection = new __Usual(new VO.Selection(nStart, nStart));
		}
   		lF3Scroll = true;
		return 1;
	}
	else if (nKey == VK_DELETE)
	{
		if (nStart <= 1)
		{
	    		cKey = Space(0);
		}
		else
		{
		    // Example: text "MAIN", caret 3 gives "MA", nStart 2, then the caret goes to 3.
		    cKey = AllTrim(SubStr3((string)this.TextValue, 1, nStart - 1));
		}
		nStart = SLen(AllTrim(cKey));
		if (RT.Empty(cKey))
		{
	    		GotoEof();
       			this.TextValue = Space(0);
			SYNCHRONIZE();
			((VO.Edit)this).Selection = new __Usual(new VO.Selection(0, 0));
		}
		else
		{
		    nResult = (uint)StreetSeekAcc(cKey);
		    if (nResult == 1)
		    {
		        this.TextValue = AllTrim((string)((VO.DataServer)oCtrlFile).FIELDGET(sDatField));
		        SYNCHRONIZE();
		        StatBar(1);
		    }
		    // On a miss the file parks at EOF while the text keeps the shortened prefix.
		    if (nResult == 2)
		    {
	    		GotoEof();
		        this.TextValue = cKey;
		        StatBar(0);
		    }
			((VO.Edit)this).Selection = new __Usual(new VO.Selection(nStart + 1, nStart + 1));
		}
   		lF3Scroll = true;
		return 1;
	}
}
return base.Dispatch(oEvent);
}

public virtual __Usual StreetSeekAcc(params __Usual[] args)
{
   __Usual cTemStr = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;

   if ((bool)((VO.DataServer)oCtrlFile).Seek(cTemStr, false, false))
   {
      nRecordNo = (uint)((VO.DataServer)oCtrlFile).RecNo;
      return 1;
   }
   else
   {
      // A miss also clears the parent control's text and zeroes nRecordNo.
      RT.IVarPut(oPControl, "TextValue", Space(0));
      nRecordNo = 0;
      return 2;
   }
}
}
