/*
 * A house-number edit control reusing XStreetCodeLFN; assigning Buffer sets its text with leading
 * spaces removed.
 */
using System;
using XSharp;
using VO;
using static XSharp.Core.Functions;

public class XHouseNumControl : XStreetCodeLFN
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
	public XHouseNumControl(params XSharp.__Usual[] args) : base(args) { }


public override __Usual Buffer
{
	set { this.TextValue = LTrim((string)value); }
}
}
