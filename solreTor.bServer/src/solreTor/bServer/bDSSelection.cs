/*
 * Compares a value taken from a data server with a value taken from a selection server, and
 * classifies the server's position as a status code. The constructor stores both servers, compiles
 * string expressions into codeblocks with a Server parameter, and records each server's work-area
 * number when it exposes AliasSym. Update re-evaluates the selection value and the server value,
 * either of which can be skipped by passing false, running each one in that server's work area. It
 * then sets Status to 1 at end of file, -2 when the values differ, -1 at beginning of file, or 0
 * otherwise. Status keeps its last value between calls and can also be set directly.
 */
#pragma warning disable 1591
#pragma warning disable 1573

using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using XSharp;
using XSharp.Internal;
using VO;

namespace solreTor.bServer
{
public class bDSSelection
{
    
    protected object oServer;
    
    /// <summary>
    /// Work-area number found through AliasSym in the constructor. A value of 0 means none was
    /// found, and Update then asks the server's Info method about the position instead of testing
    /// the current work area.
    /// </summary>
    protected uint iServerArea;
    
    protected __Usual umcServerValue;
    
    protected __Usual uServerValue;
    
    /// <summary>
    /// Bit 1 is set when the server's RDDName is AXDBFNTX, AXDBFCDX or ADSADT. Update then forces
    /// '.' as the decimal separator for the duration of the evaluations.
    /// </summary>
    protected uint iServerFlags;
    
    protected object oSelectionServer;
    
    protected uint iSelectionArea;
    
    protected __Usual umcSelectionValue;
    
    protected __Usual uSelectionValue;
    
    protected int iStatus;

    public virtual __Usual CurrentValue
    {
        get
        {
            return uServerValue;
        }
    }

    public virtual object SelectionServer
    {
        get
        {
            return oSelectionServer;
        }
    }

    public virtual __Usual SelectionValue
    {
        get
        {
            return uSelectionValue;
        }
    }

    public virtual object Server
    {
        get
        {
            return oServer;
        }
    }

    public virtual int Status
    {
        get
        {
            return iStatus;
        }
        set
        {
            var input = value;
            iStatus = (int)input;
        }
    }

    [ClipperCallingConvention(new string[] {"oServer", "umcServerValue", "oSelectionServer", "umcSelectionValue"})]
    public bDSSelection([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] o)
    {
        unchecked
        {
            int argCount = o != null ? o.Length : 0;
            var oServerArg = argCount >= 1 ? o[0] : __Usual._NIL;
            var umcServerValueArg = argCount >= 2 ? o[1] : __Usual._NIL;
            var oSelectionServerArg = argCount >= 3 ? o[2] : __Usual._NIL;
            var umcSelectionValueArg = argCount >= 4 ? o[3] : __Usual._NIL;
            string cRDD = "";
            oServer = __Usual.ToObject(oServerArg);
            if (XSharp.RT.Functions.IsAccess(oServer, (string)SymbolTable._aliassym))
            {
                // Select with the alias symbol returns that alias's work-area number, which Update
                // later selects before evaluating the value and testing the position.
                iServerArea = (uint)XSharp.RT.Functions.Select(XSharp.RT.Functions.IVarGet(oServer, "AliasSym"));
            }
            if (XSharp.RT.Functions.IsAccess(oServer, (string)SymbolTable._rddname))
            {
                cRDD = (string)XSharp.RT.Functions.IVarGet(oServer, "RDDName");
                if (cRDD == "AXDBFNTX" || cRDD == "AXDBFCDX" || cRDD == "ADSADT")
                {
                    iServerFlags |= 1;
                }
            }
            if (XSharp.RT.Functions.IsString(umcServerValueArg))
            {
                // A string such as "CUSTNO" becomes the codeblock text {|Server| CUSTNO}, which
                // Evaluate compiles. The expression can therefore refer to the server through the
                // Server parameter.
                umcServerValue = XSharp.RT.Functions.Evaluate((string)((__Usual)"{|Server| " + umcServerValueArg + (__Usual)"}"));
            }
            else
            {
                umcServerValue = umcServerValueArg;
            }
            oSelectionServer = __Usual.ToObject(oSelectionServerArg);
            if (XSharp.RT.Functions.IsAccess(oSelectionServer, (string)SymbolTable._aliassym))
            {
                iSelectionArea = (uint)XSharp.RT.Functions.Select(XSharp.RT.Functions.IVarGet(oSelectionServer, "AliasSym"));
            }
            if (XSharp.RT.Functions.IsString(umcSelectionValueArg))
            {
                umcSelectionValue = XSharp.RT.Functions.Evaluate((string)((__Usual)"{|Server| " + umcSelectionValueArg + (__Usual)"}"));
            }
            else
            {
                umcSelectionValue = umcSelectionValueArg;
            }
            iStatus = 0;
        }
    }

    
    [ClipperCallingConvention(new string[] {"lServer", "lSelection"})]
    public virtual __Usual Update([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] o)
    {
        unchecked
        {
            int argCount = o != null ? o.Length : 0;
            var lServerArg = argCount >= 1 ? o[0] : __Usual._NIL;
            var lSelectionArg = argCount >= 2 ? o[1] : __Usual._NIL;
            uint iWorkArea = default;
            uint iOldDec = default;
            bool lStandardRDD;
            lStandardRDD = (iServerFlags & 1) != 0;
            if (lStandardRDD)
            {
                // SetDecimalSep returns the previous separator, which is kept in iOldDec and put
                // back before the method returns. The value 46 is the character code of '.'.
                iOldDec = XSharp.Core.Functions.SetDecimalSep(46);
            }
            // NIL or true re-evaluates the selection value; passing false keeps the value from the
            // previous call.
            if (XSharp.RT.Functions.IsNil(lSelectionArg) || (bool)lSelectionArg)
            {
                if (iSelectionArea == 0)
                {
                    uSelectionValue = XSharp.RT.Functions.Eval(umcSelectionValue, oSelectionServer);
                }
                else
                {
                    // VoDbSelect makes the selection area current and returns the previously
                    // selected area in iWorkArea. That area is handed to bdbRestoreSelect once the
                    // evaluation is done.
                    XSharp.RT.Functions.VoDbSelect(iSelectionArea, out iWorkArea);
                    uSelectionValue = XSharp.RT.Functions.Eval(umcSelectionValue, oSelectionServer);
                    solsaVex.Functions.bdbRestoreSelect(iWorkArea);
                }
            }
            if (iServerArea == 0)
            {
                if (XSharp.RT.Functions.IsNil(lServerArg) || (bool)lServerArg)
                {
                    uServerValue = XSharp.RT.Functions.Eval(umcServerValue, oServer);
                }
                // Without a work area, the server's Info method with arguments 27 and 26 decides
                // statuses 1 and -1. The checks run in the order 1, -2, -1, so a true result from
                // the first Info call gives 1 even when the two values differ.
                if ((bool)XSharp.RT.Functions.__InternalSend(oServer, "Info", new __Usual[] {(__Usual)27}))
                {
                    iStatus = 1;
                }
                else
                {
                    if (!__Usual.__InexactEquals(uServerValue, uSelectionValue))
                    {
                        iStatus = -2;
                    }
                    else
                    {
                        if ((bool)XSharp.RT.Functions.__InternalSend(oServer, "Info", new __Usual[] {(__Usual)26}))
                        {
                            iStatus = -1;
                        }
                        else
                        {
                            iStatus = 0;
                        }
                    }
                }
            }
            else
            {
                // The server area stays selected through the EOF and BOF tests, so those tests
                // read that area, and the old area is restored only afterwards.
                XSharp.RT.Functions.VoDbSelect(iServerArea, out iWorkArea);
                if (XSharp.RT.Functions.IsNil(lServerArg) || (bool)lServerArg)
                {
                    uServerValue = XSharp.RT.Functions.Eval(umcServerValue, oServer);
                }
                if (XSharp.RT.Functions.VoDbEof())
                {
                    iStatus = 1;
                }
                else
                {
                    // Example: server value 7 and selection value 7, not at EOF or BOF, gives 0; a
                    // server value of 8 gives -2; at EOF either case gives 1.
                    if (!__Usual.__InexactEquals(uServerValue, uSelectionValue))
                    {
                        iStatus = -2;
                    }
                    else
                    {
                        if (XSharp.RT.Functions.VoDbBof())
                        {
                            iStatus = -1;
                        }
                        else
                        {
                            iStatus = 0;
                        }
                    }
                }
                solsaVex.Functions.bdbRestoreSelect(iWorkArea);
            }
            if (lStandardRDD)
            {
                _=XSharp.Core.Functions.SetDecimalSep(iOldDec);
            }
            return (__Usual)this.iStatus;
        }
    }

}


}
