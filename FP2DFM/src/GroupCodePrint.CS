using System;
using System.Collections.Generic;
using XSharp;
using VO;
using ZipCodes;

using static XSharp.RT.Functions;
public class GroupCodePrint : XPrintBase
{
	// variables:
	XUseFile		oComKsh,oGroups;
	XFixedText	oFxHelp;

	public GroupCodePrint(params __Usual[] x) : base(x)
	{
	}

	public virtual __Usual InitValues(params __Usual[] x)
	{
		int nArgs = x != null ? x.Length : 0;
		oComKsh		= (XUseFile) __Usual.ToObject(nArgs >= 1 ? x[0] : __Usual._NIL);
		oGroups		= (XUseFile) __Usual.ToObject(nArgs >= 2 ? x[1] : __Usual._NIL);
		oFxHelp		= (XFixedText) __Usual.ToObject(nArgs >= 3 ? x[2] : __Usual._NIL);
		return __Usual._NIL;
	}

	public override __Usual PageHeader(params __Usual[] x)
	{
		base.PageHeader("Group Codes");

		FcSay(  nLineNo, nBegCol, 			"Code",
					__Usual._NIL,1,true,false,(int)enAT.Left);

		FcSay(  nLineNo,	20,				"Description",
					__Usual._NIL,1,true,false,(int)enAT.Left);

		FcSay(  nLineNo,	66,				"Codes in Group (Type, Code, Desc)",
					__Usual._NIL,1,true,false,(int)enAT.Left);

		AddLine(1);
		Midline(1);

		return __Usual._NIL;
	}

	public override __Usual PrinterExpose(params __Usual[] x)
	{
		string 	y, cType, zz;
		y = cType = zz = "";

		ReCalc(128);
		PageHeader();

		// List all the codes:
		__Array	aCodes 	= new __Array(new __Usual[0]);
		oComKsh.SetOrder( "GroupDesc");
		oComKsh.GoTop();
		while (!(bool)oComKsh.EoF)
		{
			AAdd(aCodes, new __Array(new __Usual[] {oComKsh.FIELDGET(SymbolTable._fcode), oComKsh.FIELDGET(SymbolTable._fdesc)}));
			oComKsh.Skip(1);
		}
		oComKsh.SetOrder( "CODE");

		// Back up to the groups file:
		oGroups.SetOrder( "GROUPS");

		// Now list each code with the groups:
		for (int z = 1; z <= ALen(aCodes); z++)
		{
			DoEvents();
			if (nLineNo > (this.nMaxLin - 3 ))
				PageHeader();
			else if (nPageCnt > 0)
				Midline(0.5);

			// Code and description:
			y	= (string) aCodes[z - 1, 0];
			FcSay(  nLineNo, nBegCol, 			y,
						__Usual._NIL,1,false,false,(int)enAT.Left);
			FcSay(  nLineNo,	20,				aCodes[z - 1, 1],
						__Usual._NIL,1,false,false,(int)enAT.Left);

			// Now the groups:
			if ((bool) oGroups.Seek( y, false, false))
			{
				while (__Usual.__InexactEquals(oGroups.FIELDGET(SymbolTable._fgroup), y) && !(bool)oGroups.EoF)
				{
					DoEvents();
					if (nLineNo > (this.nMaxLin - 3 ))
						PageHeader();
					cType	= (string) oGroups.FIELDGET(SymbolTable._ftype);
					zz	= (string) oGroups.FIELDGET(SymbolTable._fcode);

					// For printing, let's name the Type Code:
					oComKsh.Seek(cType + zz, false, false);

					FcSay(  nLineNo,	66,		ZipCodes.Functions.XSayType(cType),
								__Usual._NIL,1,false,false,(int)enAT.Center);

					FcSay(  nLineNo,	74,		zz,
								__Usual._NIL,1,false,false,(int)enAT.Left);

					FcSay(  nLineNo,	90,		oComKsh.FIELDGET(SymbolTable._fdesc),
								__Usual._NIL,1,false,false,(int)enAT.Left);

					nPageCnt++;
					AddLine(1);
					oGroups.Skip(1);
				}
			}
			else
			{
				AddLine(1);
			}
		}

		return (lSomethingPrinted);
	}
}
