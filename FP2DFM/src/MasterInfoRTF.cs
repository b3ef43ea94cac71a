/*
 * Builds an RTF summary of the current record of a data file. InitValues must run first: it stores
 * the file and the RTF header. DrawInfoWindow then rebuilds the text from that header, adds
 * labelled field values, closes the RTF group and assigns the result to the control.
 */
using XSharp;
using VO;
using ZipCodes;


public class MasterInfoRTF : InfoRTF
{
    public virtual __Usual DrawInfoWindow(params __Usual[] x)
    {
        int origparams = ((x != null) ? x.Length : 0);
        __Usual uParAct = origparams >= 1 ? x[0] : __Usual._NIL;
        try
        {
            XSharp.RT.Functions.Default(ref uParAct, (__Usual)0);

            // The count restarts on each redraw because the text is rebuilt from the header.
            this.nLineNo = 0;


            cText = this.cRTFHeader;
            // RTrim removes the header's trailing space. \cf3 picks the third colour-table entry
            // (red0 green128 blue64) for labels, and \cf0 restores the default colour for values.
            cText = XSharp.Core.Functions.RTrim(cText) + "\\cf3 Entry Date:\\cf0\\tab ";
            cText += ZipCodes.Functions.XDtoC((__Date)((DataServer)this.oIvMaster).FIELDGET((__Usual)SymbolTable._fedate));
            this.Addline(1);

            cText += "\\cf3  Last Update:\\cf0\\tab ";
            cText += XSharp.RT.Functions.DToC((__Date)((DataServer)this.oIvMaster).FIELDGET((__Usual)SymbolTable._fupdate));

            this.Addline(2);

            cText += "\\cf3  Last Edited:\\cf0\\tab ";
            // This break falls between the "Last Edited" label and its value, so the value starts
            // on the next line.
            this.Addline(1);

            // SToD parses the first eight characters of the _fdt field as a year-month-day stamp.
            // Everything from character 9 onward is shown after " at ".
            cText = cText + XSharp.Core.Functions.Space(1) + ZipCodes.Functions.XDtoC(XSharp.RT.Functions.SToD(XSharp.Core.Functions.SubStr3((string)((DataServer)this.oIvMaster).FIELDGET((__Usual)SymbolTable._fdt), 1, 8)))
                + " at " + XSharp.Core.Functions.SubStr2((string)((DataServer)this.oIvMaster).FIELDGET((__Usual)SymbolTable._fdt), 9);

            this.Addline(1);

            cText += "\\cf3  by \\cf0 ";
            cText = (string)((__Usual)cText + ((DataServer)this.oIvMaster).FIELDGET((__Usual)SymbolTable._flog));

            this.Addline(2);

            cText += "\\cf3  Data File Record: \\cf0 ";

            // Str2 right-aligns the record number in seven characters and LTrim drops the padding,
            // so record 42 becomes "42".
            cText += XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2((__Float)((DataServer)this.oIvMaster).RecNo, 7));

            ((VO.Control)this).Value = (__Usual)(cText + "}");

            return __Usual._NIL;
        }
        finally
        {
            if (!(origparams < 1)) x[0] = uParAct;
        }
    }
    public virtual __Usual InitValues(params __Usual[] x)
    {
        int origparams = ((x != null) ? x.Length : 0);
        __Usual oIvMaster = origparams >= 1 ? x[0] : __Usual._NIL;

        // The object passed must be an XUseFile, because DrawInfoWindow reads its fields and RecNo
        // through DataServer.
        this.oIvMaster = (XUseFile)__Usual.ToObject(oIvMaster);

        // The header opens the RTF group that DrawInfoWindow closes with "}". It also defines the
        // Arial font table and the colour table that the \cf indexes refer to.
        this.cRTFHeader = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\froman\\fcharset0 Arial;}} \r\n{\\colortbl ;\\red0\\green0\\blue160;\\red255\\green0\\blue0;\\red0\\green128\\blue64;\\red128\\green0\\blue128;\\red0\\green0\\blue255;} \r\n\\viewkind4\\uc1\\pard\\b\\f0\\fs24\\sl270\\slmult1 ";
        return __Usual._NIL;
    }

    public MasterInfoRTF(params __Usual[] x) 
        : base(x)
    {
    }
}
