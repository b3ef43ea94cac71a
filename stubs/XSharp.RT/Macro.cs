// Stand-in for the X# runtime: the macro compiler (Evaluate, MCompile) for the program's
// expression strings: filters, order keys and codeblock strings such as
// "{|Server| Server:LASTNAME}" or "!EMPTY(ODATE) .AND. FCOUNTY='001'".
// Expressions are parsed into a tree of closures; names are resolved at run time as codeblock
// parameters, fields of a work area (TryFieldGet/TryFieldPut), then public functions.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace XSharp.RT
{
    public static partial class Functions
    {
        private static readonly ConcurrentDictionary<string, _Codeblock> _macros = new ConcurrentDictionary<string, _Codeblock>();

        /// <summary>Compiles an expression; evaluating the result gives the expression's value.</summary>
        public static _Codeblock MCompile(string source)
        {
            source = source ?? "";
            return _macros.GetOrAdd(source, s =>
            {
                var body = new MacroParser(s, new string[0]).ParseList();
                return new _Codeblock(0, args => body(new MacroEnv(args)), s);
            });
        }

        public static __Usual Evaluate(string source) => MCompile(source).Eval();
        /// <summary>
        /// The allowSingleQuotes argument is ignored in this stub. The parser always accepts single
        /// quotes as string delimiters, whereas in X# this flag decides whether they are accepted.
        /// </summary>
        public static __Usual Evaluate(string source, bool allowSingleQuotes) => Evaluate(source);
        public static __Usual MExec(Codeblock cb) => cb.Eval();
        public static string Type(string source)
        {
            // Any exception, whether from parsing or from evaluating, gives "U" in this stub. X#'s
            // Type() instead returns "UE" for a syntax error and "UI" for an error during
            // evaluation.
            try { return ValType(Evaluate(source)); }
            catch (Exception) { return "U"; }
        }

        internal static MethodInfo[] FindFunctions(string name)
        {
            return _functions.GetOrAdd(name.ToUpperInvariant(), k =>
            {
                var found = new List<MethodInfo>();
                foreach (var t in FunctionClasses())
                    found.AddRange(t.GetMethods(BindingFlags.Public | BindingFlags.Static).Where(m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase)));
                return found.ToArray();
            });
        }

        private static readonly ConcurrentDictionary<string, MethodInfo[]> _functions = new ConcurrentDictionary<string, MethodInfo[]>();

        private static IEnumerable<Type> FunctionClasses()
        {
            yield return typeof(Functions);
            yield return typeof(XSharp.Core.Functions);
            yield return typeof(XSharp.VO.Functions);
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (asm == typeof(Functions).Assembly || asm.IsDynamic) continue;
                Type[] types;
                try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(x => x != null).ToArray(); }
                foreach (var t in types)
                    if (t.Name == "Functions" && t.IsAbstract && t.IsSealed) yield return t;
            }
        }

        internal static __Usual CallFunction(string name, __Usual[] args)
        {
            var ms = FindFunctions(name);
            if (ms.Length == 0) throw new Error("Macro: unknown function " + name.ToUpperInvariant() + "()");
            MethodInfo best = null;
            int bestScore = int.MinValue;
            foreach (var m in ms)
            {
                var ps = m.GetParameters();
                bool paramArray = ps.Length > 0 && ps[ps.Length - 1].GetCustomAttribute<ParamArrayAttribute>() != null;
                int required = ps.Count(p => !p.HasDefaultValue && p.GetCustomAttribute<ParamArrayAttribute>() == null);
                if (args.Length < required && !paramArray) continue;
                if (args.Length > ps.Length && !paramArray) continue;
                int score = 0;
                if (ps.Length == args.Length) score += 10;
                for (int i = 0; i < Math.Min(ps.Length, args.Length); i++)
                    score += Fits(args[i], ps[i].ParameterType);
                if (paramArray) score -= 5;
                if (score > bestScore) { bestScore = score; best = m; }
            }
            if (best == null) throw new Error("Macro: wrong number of arguments for " + name.ToUpperInvariant() + "()");
            return Invoke(best, null, args);
        }

        private static int Fits(__Usual u, Type t)
        {
            if (t == typeof(__Usual)) return 2;
            if (t.IsByRef) return -100;
            switch (u.Type)
            {
                case __UsualType.String: case __UsualType.Psz: return t == typeof(string) ? 3 : (t == typeof(__Symbol) ? 1 : -20);
                case __UsualType.Long: case __UsualType.Int64: return t == typeof(int) || t == typeof(uint) || t == typeof(long) ? 3 : (t == typeof(double) || t == typeof(__Float) ? 1 : -20);
                case __UsualType.Float: return t == typeof(double) || t == typeof(__Float) ? 3 : (t == typeof(int) || t == typeof(uint) ? 0 : -20);
                case __UsualType.Date: return t == typeof(__Date) ? 3 : -20;
                case __UsualType.Logic: return t == typeof(bool) ? 3 : -20;
                case __UsualType.Array: return t == typeof(__Array) ? 3 : -20;
                case __UsualType.Symbol: return t == typeof(__Symbol) ? 3 : (t == typeof(string) ? 1 : -20);
                case __UsualType.Codeblock: return typeof(Codeblock).IsAssignableFrom(t) ? 3 : -20;
                case __UsualType.Void: return t.IsValueType ? 0 : 1;
                default: return t == typeof(object) || (u._o != null && t.IsInstanceOfType(u._o)) ? 3 : -20;
            }
        }
    }

    internal sealed class MacroEnv
    {
        public readonly __Usual[] Args;
        public MacroEnv(__Usual[] args) { Args = args; }
    }

    internal delegate __Usual MacroNode(MacroEnv env);

    /// <summary>Recursive-descent parser of xBase expressions.</summary>
    internal sealed class MacroParser
    {
        private readonly string _s;
        private int _p;
        private readonly string[] _params;

        public MacroParser(string s, string[] parameters) { _s = s; _params = parameters; }

        private Exception Fail(string what) => new Error("Macro syntax error: " + what + " at position " + (_p + 1) + " in \"" + _s + "\"");

        private void Ws() { while (_p < _s.Length && char.IsWhiteSpace(_s[_p])) _p++; }
        private bool Peek(string t) { Ws(); return string.Compare(_s, _p, t, 0, t.Length, StringComparison.OrdinalIgnoreCase) == 0; }
        private bool Take(string t) { if (Peek(t)) { _p += t.Length; return true; } return false; }
        private void Expect(string t) { if (!Take(t)) throw Fail("'" + t + "' expected"); }
        private bool AtEnd { get { Ws(); return _p >= _s.Length; } }

        public MacroNode ParseList()
        {
            var list = new List<MacroNode> { ParseExpr() };
            while (Take(",")) list.Add(ParseExpr());
            if (!AtEnd) throw Fail("unexpected '" + _s.Substring(_p) + "'");
            return Seq(list);
        }

        private static MacroNode Seq(List<MacroNode> list)
        {
            if (list.Count == 1) return list[0];
            var arr = list.ToArray();
            return env => { __Usual r = __Usual._NIL; foreach (var n in arr) r = n(env); return r; };
        }

        private MacroNode ParseExpr() => ParseAssign();

        private MacroNode ParseAssign()
        {
            int save = _p;
            var left = ParseOr();
            Ws();
            string[] ops = { ":=", "+=", "-=", "*=", "/=" };
            foreach (var op in ops)
            {
                if (Take(op))
                {
                    var target = _lastTarget ?? throw Fail("cannot assign to this expression");
                    var right = ParseAssign();
                    char o = op[0];
                    if (o == ':') return env => target.Set(env, right(env));
                    var get = left;
                    return env =>
                    {
                        __Usual a = get(env), b = right(env);
                        __Usual v = o == '+' ? a + b : o == '-' ? a - b : o == '*' ? a * b : a / b;
                        return target.Set(env, v);
                    };
                }
            }
            return left;
        }

        private sealed class Target
        {
            public Func<MacroEnv, __Usual, __Usual> SetFn;
            public __Usual Set(MacroEnv env, __Usual v) => SetFn(env, v);
        }
        private Target _lastTarget;

        private MacroNode ParseOr()
        {
            var left = ParseAnd();
            while (Take(".OR."))
            {
                var l = left; var r = ParseAnd();
                left = env => (bool)l(env) || (bool)r(env);
            }
            return left;
        }

        private MacroNode ParseAnd()
        {
            var left = ParseNot();
            while (Take(".AND."))
            {
                var l = left; var r = ParseNot();
                left = env => (bool)l(env) && (bool)r(env);
            }
            return left;
        }

        private MacroNode ParseNot()
        {
            if (Take(".NOT.") || (Peek("!") && !Peek("!=") && Take("!")))
            {
                var e = ParseNot();
                return env => !(bool)e(env);
            }
            return ParseCompare();
        }

        private MacroNode ParseCompare()
        {
            var left = ParseAdd();
            while (true)
            {
                Ws();
                string op = null;
                foreach (var o in new[] { "==", "!=", "<>", "<=", ">=", "=", "#", "<", ">", "$" })
                    if (Peek(o) && !(o == "=" && Peek("=="))) { op = o; break; }
                if (op == null) return left;
                _p += op.Length;
                var l = left; var r = ParseAdd();
                switch (op)
                {
                    case "==": left = env => __Usual.__ExactEquals(l(env), r(env)); break;
                    case "=": left = env => __Usual.__InexactEquals(l(env), r(env)); break;
                    case "!=": case "<>": case "#": left = env => __Usual.__InexactNotEquals(l(env), r(env)); break;
                    case "<": left = env => l(env) < r(env); break;
                    case ">": left = env => l(env) > r(env); break;
                    case "<=": left = env => l(env) <= r(env); break;
                    case ">=": left = env => l(env) >= r(env); break;
                    case "$": left = env => XSharp.Core.Functions.Instr((string)l(env), (string)r(env)); break;
                }
            }
        }

        private MacroNode ParseAdd()
        {
            var left = ParseMul();
            while (true)
            {
                Ws();
                if (Peek("+=") || Peek("-=")) return left;
                if (Take("+")) { var l = left; var r = ParseMul(); left = env => l(env) + r(env); }
                else if (Peek("-") && !Peek("->")) { _p++; var l = left; var r = ParseMul(); left = env => l(env) - r(env); }
                else return left;
            }
        }

        private MacroNode ParseMul()
        {
            var left = ParsePow();
            while (true)
            {
                Ws();
                if (Peek("*=") || Peek("/=")) return left;
                if (Peek("**")) return left;
                if (Take("*")) { var l = left; var r = ParsePow(); left = env => l(env) * r(env); }
                else if (Take("/")) { var l = left; var r = ParsePow(); left = env => l(env) / r(env); }
                else if (Take("%")) { var l = left; var r = ParsePow(); left = env => l(env) % r(env); }
                else return left;
            }
        }

        private MacroNode ParsePow()
        {
            var left = ParseUnary();
            if (Take("**") || Take("^"))
            {
                var l = left; var r = ParsePow();
                return env => (__Usual)Math.Pow((double)l(env), (double)r(env));
            }
            return left;
        }

        private MacroNode ParseUnary()
        {
            if (Take("-")) { var e = ParseUnary(); return env => -e(env); }
            if (Take("+")) { return ParseUnary(); }
            if (Peek("!") && !Peek("!=")) { _p++; var e = ParseUnary(); return env => !(bool)e(env); }
            return ParsePostfix(ParsePrimary());
        }

        private MacroNode ParsePostfix(MacroNode node)
        {
            while (true)
            {
                Ws();
                if (Peek(":=")) return node;
                if (Peek("::")) return node;
                if (Take(":"))
                {
                    string name = Ident() ?? throw Fail("member name expected");
                    var obj = node;
                    if (Take("("))
                    {
                        var args = Args(")");
                        node = env => Functions.Send(obj(env), name, args.Select(a => a(env)).ToArray());
                        _lastTarget = null;
                    }
                    else
                    {
                        node = env => Functions.IVarGet(obj(env), name);
                        _lastTarget = new Target { SetFn = (env, v) => Functions.IVarPut(obj(env), name, v) };
                    }
                }
                else if (Peek("[") )
                {
                    _p++;
                    var idx = Args("]");
                    var arr = node;
                    Func<MacroEnv, int[]> ix = env => idx.Select(i => (int)i(env) - 1).ToArray();
                    node = env => ((__Array)arr(env)).__GetElement(ix(env));
                    _lastTarget = new Target { SetFn = (env, v) => { ((__Array)arr(env)).__SetElement(v, ix(env)); return v; } };
                }
                else return node;
            }
        }

        private List<MacroNode> Args(string close)
        {
            var list = new List<MacroNode>();
            if (Take(close)) return list;
            do
            {
                Ws();
                if (Peek(",") || Peek(close)) list.Add(env => __Usual._NIL);
                else list.Add(ParseExpr());
            } while (Take(","));
            Expect(close);
            return list;
        }

        private string Ident()
        {
            Ws();
            int st = _p;
            if (_p < _s.Length && (char.IsLetter(_s[_p]) || _s[_p] == '_' || _s[_p] == '@'))
            {
                _p++;
                while (_p < _s.Length && (char.IsLetterOrDigit(_s[_p]) || _s[_p] == '_')) _p++;
                return _s.Substring(st, _p - st).TrimStart('@');
            }
            return null;
        }

        private MacroNode ParsePrimary()
        {
            _lastTarget = null;
            Ws();
            if (_p >= _s.Length) throw Fail("operand expected");
            char c = _s[_p];
            if (c == '(')
            {
                _p++;
                var list = new List<MacroNode> { ParseExpr() };
                while (Take(",")) list.Add(ParseExpr());
                Expect(")");
                var inner = Seq(list);
                if (Take("->")) return AliasField(inner);
                return inner;
            }
            if (c == '"' || c == '\'' || c == '[')
            {
                char close = c == '[' ? ']' : c;
                int end = _s.IndexOf(close, _p + 1);
                if (end < 0) throw Fail("unterminated string");
                string lit = _s.Substring(_p + 1, end - _p - 1);
                _p = end + 1;
                __Usual v = lit;
                return env => v;
            }
            if (char.IsDigit(c) || (c == '.' && _p + 1 < _s.Length && char.IsDigit(_s[_p + 1])))
            {
                int st = _p;
                while (_p < _s.Length && char.IsDigit(_s[_p])) _p++;
                int decs = 0;
                bool dot = false;
                if (_p < _s.Length && _s[_p] == '.' && _p + 1 < _s.Length && char.IsDigit(_s[_p + 1]))
                {
                    dot = true;
                    _p++;
                    while (_p < _s.Length && char.IsDigit(_s[_p])) { _p++; decs++; }
                }
                string num = _s.Substring(st, _p - st);
                __Usual v = dot ? (__Usual)new __Float(double.Parse(num, CultureInfo.InvariantCulture), -1, decs) : (__Usual)long.Parse(num, CultureInfo.InvariantCulture);
                return env => v;
            }
            if (c == '.')
            {
                foreach (var lit in new[] { ".T.", ".Y." }) if (Take(lit)) return env => true;
                foreach (var lit in new[] { ".F.", ".N." }) if (Take(lit)) return env => false;
                throw Fail("unexpected '.'");
            }
            if (c == '#')
            {
                _p++;
                string name = Ident() ?? throw Fail("symbol expected");
                __Usual v = new __Symbol(name);
                return env => v;
            }
            if (c == '{')
            {
                _p++;
                if (Take("|")) return CodeblockLiteral();
                var items = Args("}");
                return env => new __Array(items.Select(i => i(env)));
            }
            string id = Ident();
            if (id == null) throw Fail("unexpected '" + c + "'");
            string up = id.ToUpperInvariant();
            if (up == "NIL") return env => __Usual._NIL;
            if (up == "NULL_OBJECT" || up == "NULL") return env => __Usual.FromObject(null);
            if (up == "NULL_DATE") return env => __Date.NullDate();
            if (up == "NULL_STRING") return env => "";
            if (up == "TRUE") return env => true;
            if (up == "FALSE") return env => false;
            if (Peek("->"))
            {
                _p += 2;
                // An alias of M or MEMVAR is treated here as an ordinary work-area alias and
                // looked up as a field. In xBase, and so in X#, those aliases name a memory
                // variable instead.
                string alias = up == "FIELD" || up == "_FIELD" ? null : id;
                string field = Ident() ?? throw Fail("field name expected");
                return FieldNode(alias, field);
            }
            if (Take("("))
            {
                var args = Args(")");
                if (up == "IIF" || up == "IF")
                {
                    if (args.Count != 3) throw Fail("IIF needs three arguments");
                    var a = args[0]; var b = args[1]; var d = args[2];
                    return env => (bool)a(env) ? b(env) : d(env);
                }
                var fa = args.ToArray();
                return env => Functions.CallFunction(id, fa.Select(x => x(env)).ToArray());
            }
            int pi = Array.FindIndex(_params, x => string.Equals(x, id, StringComparison.OrdinalIgnoreCase));
            if (pi >= 0)
            {
                _lastTarget = new Target { SetFn = (env, v) => { if (pi < env.Args.Length) env.Args[pi] = v; return v; } };
                return env => pi < env.Args.Length ? env.Args[pi] : __Usual._NIL;
            }
            // A bare name that is not a codeblock parameter is looked up only as a work-area
            // field, and a failed lookup throws. The X# macro compiler can also resolve such a
            // name as a PRIVATE or PUBLIC memory variable, which this stub never does.
            return FieldNode(null, id);
        }

        private MacroNode FieldNode(string alias, string field)
        {
            _lastTarget = new Target
            {
                SetFn = (env, v) =>
                {
                    if (!Functions.TryFieldPut(alias, field, v)) throw new Error("Macro: variable does not exist: " + field.ToUpperInvariant());
                    return v;
                }
            };
            return env =>
            {
                if (Functions.TryFieldGet(alias, field, out __Usual v)) return v;
                throw new Error("Macro: variable does not exist: " + (alias != null ? alias.ToUpperInvariant() + "->" : "") + field.ToUpperInvariant());
            };
        }

        private MacroNode AliasField(MacroNode aliasExpr)
        {
            string field = Ident() ?? throw Fail("field name expected");
            _lastTarget = null;
            return env =>
            {
                string alias = (string)aliasExpr(env);
                if (Functions.TryFieldGet(alias, field, out __Usual v)) return v;
                throw new Error("Macro: variable does not exist: " + alias + "->" + field);
            };
        }

        private MacroNode CodeblockLiteral()
        {
            var names = new List<string>();
            Ws();
            if (!Take("|"))
            {
                do { names.Add(Ident() ?? throw Fail("parameter name expected")); } while (Take(","));
                Expect("|");
            }
            int start = _p;
            var inner = new MacroParser(_s, names.ToArray()) { _p = _p };
            var list = new List<MacroNode> { inner.ParseExpr() };
            while (inner.Take(",")) list.Add(inner.ParseExpr());
            inner.Expect("}");
            _p = inner._p;
            var body = Seq(list);
            int n = names.Count;
            string source = "{|" + string.Join(",", names) + "|" + _s.Substring(start, _p - start);
            return env => new _Codeblock(n, args =>
            {
                var a = new __Usual[Math.Max(n, args.Length)];
                Array.Copy(args, a, args.Length);
                return body(new MacroEnv(a));
            }, source);
        }
    }
}
