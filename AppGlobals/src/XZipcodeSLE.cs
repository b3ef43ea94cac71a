/*
 * An edit control for a zip code. It formats its text against a linked state edit and looks up
 * location data for the code. StateSLE must be set before FixZipCode runs, because the formatting
 * reads that control's Buffer. FixZipCode runs on losing focus and on every Buffer read, and it
 * rewrites the text. NewZipData compares the text with the last code kept in cZip and, when they
 * differ, fills the location fields from AZipFind.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;

using global::System.Reflection;


public class XZipcodeSLE : XSingleLineEdit
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
	public XZipcodeSLE(params XSharp.__Usual[] args) : base(args) { }

protected string cZip;
protected string cCity;
protected string cState;
protected string cArea;
protected string cCounty;
protected byte nCong;
protected byte nSenate;
protected byte nHouse;
protected string cDistrict;
protected __Array aZipData;
protected bool lCanadian;
protected bool lForeign;
protected XStateSLE oStateSLE;

#region Properties
public virtual __Usual Area
	 {
		get { return cArea; }
		set { cArea = (string)value; }
	}
public override __Usual Buffer
	 {
		// Reading Buffer reformats the text and writes it back to TextValue. Writing Buffer stores
		// the raw value in cZip and shows it right-trimmed.
		get { return this.FixZipCode(); }
		set { cZip = (string)value; this.TextValue = XSharp.Core.Functions.RTrim((string)value); }
	}
public virtual __Usual City
	 {
		get { return cCity; }
		set { cCity = (string)value; }
	}
public virtual __Usual Cong
	 {
		get { return nCong; }
		set { nCong = (byte)value; }
	}
public virtual __Usual County
	 {
		get { return cCounty; }
		set { cCounty = (string)value; }
	}
public virtual __Usual House
	 {
		get { return nHouse; }
		set { nHouse = (byte)value; }
	}
public virtual __Usual Senate
	 {
		get { return nSenate; }
		set { nSenate = (byte)value; }
	}
public virtual __Usual State
{
 	get { return cState; }
 	set { cState = (string)value; }
}
public virtual __Usual StateSLE
{
	get {return new __Usual(oStateSLE);}
	set {oStateSLE = (XStateSLE)__Usual.ToObject(value);}
}
public virtual __Usual ZipData
	 {
		 get { return aZipData; }
	 }


#endregion

#region Methods 
	[ClipperCallingConvention(new string[] { })]
public virtual __Usual FixZipCode(params __Usual[] uArgList)
{
    string cRet = "";
    cRet = ZipCodes.Functions.FormatZip((string)this.TextValue, (string)oStateSLE.Buffer);
    this.TextValue = cRet;
    return cRet;
}


	[ClipperCallingConvention(new string[] { "oFocusChangeEvent" })]
		public override __Usual FocusChange(params __Usual[] uArgList)
{
	__Usual oFocusChangeEvent = __Usual._NIL;
	if (uArgList != null && uArgList.Length != 0)
		oFocusChangeEvent = uArgList[0];

	// Only losing focus reformats the text; gaining focus leaves it as typed.
	if (!(bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oFocusChangeEvent), "GotFocus"))
		this.TextValue	 = this.FixZipCode();
	base.FocusChange(oFocusChangeEvent);

	return __Usual._NIL;
}


	[ClipperCallingConvention(new string[] { })]
public virtual __Usual NewZipData(
	params __Usual[] uArgList)
{
    bool lChange = false;
    
    // The text is compared inexactly with the last code kept. Unchanged text skips the lookup, and
    // the method returns false.
    if (__Usual.__InexactNotEquals(cZip, this.TextValue))
    {
        aZipData = ZipCodes.Functions.AZipFind((string)this.FixZipCode());
        // An empty lookup leaves every location field with its previous value. Otherwise elements
        // 0 to 7 map in order to state, city, county, area, Cong, Senate, House and district.
        if (!XSharp.RT.Functions.Empty(aZipData))
        {
            lChange = true;
            cState          = (string)aZipData[0];
            cCity           = (string)aZipData[1];
            cCounty         = (string)aZipData[2];
            cArea           = (string)aZipData[3];
            nCong           = (byte)aZipData[4];
            nSenate         = (byte)aZipData[5];
            nHouse          = (byte)aZipData[6];
            cDistrict       = (string)aZipData[7];
        }
        // cZip takes the formatted text whether or not the lookup succeeded, so the same code is
        // not looked up again.
        cZip            = (string)this.TextValue;
    }


    return lChange;
}
    
    
#endregion

}
