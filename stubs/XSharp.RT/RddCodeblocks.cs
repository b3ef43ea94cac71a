// Stand-in for the X# runtime: the compiled codeblock classes the program builds from .NET
// delegates (CodeBlock, CodeBlock2, CodeBlock3, ComparerCodeblock), each keeping its source text.
// Eval passes its arguments to the delegate's parameters (missing ones NIL, extra ones dropped).
using System;
using System.Reflection;
using XSharp;

public class CodeBlock : Codeblock
{
    private readonly Delegate _body;
    private readonly string _source;

    public CodeBlock(Delegate body, string source) : base(body.Method.GetParameters().Length)
    {
        _body = body;
        _source = source;
    }

    public CodeBlock(Func<__Usual, __Usual> body, string source) : this((Delegate)body, source) { }

    public override __Usual Eval(params __Usual[] args)
    {
        args = args ?? new __Usual[0];
        ParameterInfo[] ps = _body.Method.GetParameters();
        object[] call = new object[ps.Length];
        for (int i = 0; i < ps.Length; i++)
        {
            Type t = ps[i].ParameterType;
            if (t == typeof(__Usual[]) && ps.Length == 1) { call[i] = args; break; }
            call[i] = XSharp.RT.Functions.ConvertTo(i < args.Length ? args[i] : __Usual._NIL, t);
        }
        try
        {
            object r = _body.DynamicInvoke(call);
            return _body.Method.ReturnType == typeof(void) ? __Usual._NIL : __Usual.FromObject(r);
        }
        catch (TargetInvocationException e) when (e.InnerException != null)
        {
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            throw;
        }
    }

    public override string ToString() => _source;
}

public class CodeBlock2 : CodeBlock
{
    public CodeBlock2(Delegate body, string source) : base(body, source) { }
    public CodeBlock2(Func<__Usual, __Usual> body, string source) : base(body, source) { }
}

public class CodeBlock3 : CodeBlock
{
    public CodeBlock3(Delegate body, string source) : base(body, source) { }
    public CodeBlock3(Func<__Usual, __Usual> body, string source) : base(body, source) { }
}

/// <summary>A two-argument block used as the comparer of ASort.</summary>
public class ComparerCodeblock : CodeBlock
{
    public ComparerCodeblock(Delegate body, string source) : base(body, source) { }
}
