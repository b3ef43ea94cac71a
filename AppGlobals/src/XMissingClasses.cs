// Classes of AppGlobals that its files (and those of the other assemblies) name and no file held, worked
// out from their callers.
using System;
using XSharp;
using XSharp.Internal;
using VO;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;


/// <summary>A compiled code block without parameters, with its source text (order keys and conditions).</summary>
internal class CodeBlockExpression : CodeBlock
{
    public CodeBlockExpression(NoArgDelegate<__Usual> body, string source) : base(body, source) { }
    public CodeBlockExpression(System.Delegate body, string source) : base(body, source) { }
}

/// <summary>Base of the program's plain classes (print, font and data helpers).</summary>
public class XBaseClass
{
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Destroy(params __Usual[] args)
    {
        return __Usual._NIL;
    }

    public static implicit operator __Usual(XBaseClass o) => new __Usual((object)o);
    public static explicit operator XBaseClass(__Usual u) => (XBaseClass)__Usual.ToObject(u);
}

/// <summary>Base of the program's drawn display objects.</summary>
public class XBaseObject : XBaseClass
{
}

/// <summary>The system table IVSYSTEM.KSH of the data folder cPath (blank: the data folder), one record.</summary>
public class XIvSystem : XUseFile
{
    [ClipperCallingConvention(new string[] { "cPath", "lShareMode" })]
    public XIvSystem(params __Usual[] args) : base(SystemArgs(args))
    {
    }

    private static __Usual[] SystemArgs(__Usual[] args)
    {
        string cPath = args != null && args.Length >= 1 && RT.IsString(args[0]) ? Core.AllTrim((string)args[0]) : "";
        if (cPath.Length == 0)
        {
            cPath = ZipCodes.Functions.GLOcDATAPATH;
        }
        bool lShare = args == null || args.Length < 2 || args[1].IsNil || (bool)args[1];
        return new __Usual[] { cPath + "IVSYSTEM.KSH", "", lShare, false, 7 };
    }
}

/// <summary>The program's main window: a VO shell window.</summary>
public partial class XShellWindow : ShellWindow
{
    [ClipperCallingConvention(new string[] { "oOwner" })]
    public XShellWindow(params __Usual[] args) : base(args)
    {
    }
}

/// <summary>Base of the merge work file records (XMergeFileRec): one merge row per contact.</summary>
public partial class XOutputFile : XBaseClass
{
    protected bool lSpCounty;

    public virtual __Usual SpCounty
    {
        get { return lSpCounty; }
        set { lSpCounty = (bool)value; }
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual MakeNewRec2(params __Usual[] args)
    {
        return 0;
    }
}

/// <summary>Combines the merge files of a mail merge into one, with their progress shown in the Fx… texts.</summary>
public partial class XMergeComb : XBaseClass
{
}
