// Stand-in for the X# runtime: late-bound calls by name (Send, IVarGet, IVarPut, IsMethod,
// CreateInstance...) done through reflection, names matched without regard to case.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using XSharp.Internal;

namespace XSharp.RT
{
    public static partial class Functions
    {
        private const BindingFlags Inst = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.IgnoreCase | BindingFlags.FlattenHierarchy;
        private static readonly ConcurrentDictionary<string, MethodInfo[]> _methods = new ConcurrentDictionary<string, MethodInfo[]>();

        private static object Unwrap(object o) => o is __Usual u ? __Usual.ToObject(u) : o;

        private static MethodInfo[] Methods(Type t, string name)
        {
            return _methods.GetOrAdd(t.AssemblyQualifiedName + "|" + name.ToUpperInvariant(), k =>
                t.GetMethods(Inst).Where(m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase) && !m.IsSpecialName)
                 .OrderByDescending(m => Depth(m.DeclaringType)).ToArray());
        }

        private static int Depth(Type t) { int d = 0; while (t != null) { d++; t = t.BaseType; } return d; }

        private static PropertyInfo Property(Type t, string name)
        {
            for (Type x = t; x != null; x = x.BaseType)
            {
                var p = x.GetProperties(Inst | BindingFlags.DeclaredOnly).FirstOrDefault(q => string.Equals(q.Name, name, StringComparison.OrdinalIgnoreCase) && q.GetIndexParameters().Length == 0);
                if (p != null) return p;
            }
            return null;
        }

        private static FieldInfo Field(Type t, string name)
        {
            for (Type x = t; x != null; x = x.BaseType)
            {
                var f = x.GetFields(Inst | BindingFlags.DeclaredOnly).FirstOrDefault(q => string.Equals(q.Name, name, StringComparison.OrdinalIgnoreCase) || string.Equals(q.Name, "@" + name, StringComparison.OrdinalIgnoreCase));
                if (f != null) return f;
            }
            return null;
        }

        /// <summary>Converts a USUAL to a parameter or member type.</summary>
        public static object ConvertTo(__Usual u, Type t)
        {
            if (t == typeof(__Usual)) return u;
            if (t.IsByRef) t = t.GetElementType();
            if (t == typeof(object)) return __Usual.ToObject(u);
            if (t == typeof(string)) return u.IsNil ? null : (string)u;
            if (t == typeof(int)) return (int)u;
            if (t == typeof(uint)) return (uint)u;
            if (t == typeof(long)) return (long)u;
            if (t == typeof(short)) return (short)u;
            if (t == typeof(ushort)) return (ushort)u;
            if (t == typeof(byte)) return (byte)u;
            if (t == typeof(double)) return (double)u;
            if (t == typeof(float)) return (float)u;
            if (t == typeof(decimal)) return (decimal)u;
            if (t == typeof(bool)) return (bool)u;
            if (t == typeof(__Float)) return (__Float)u;
            if (t == typeof(__Date)) return (__Date)u;
            if (t == typeof(__Symbol)) return (__Symbol)u;
            if (t == typeof(__Array)) return (__Array)u;
            if (t == typeof(__Psz)) return (__Psz)u;
            if (t == typeof(IntPtr)) return (IntPtr)u;
            if (t == typeof(DateTime)) return (DateTime)u;
            if (t == typeof(char)) return (char)u;
            if (t.IsPointer) unsafe { return System.Reflection.Pointer.Box(((IntPtr)u).ToPointer(), t); }
            object o = __Usual.ToObject(u);
            if (o == null) return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t.IsEnum) return Enum.ToObject(t, Convert.ToInt64(o));
            return o;
        }

        private static bool IsClipper(MethodBase m) => m.GetCustomAttribute<ClipperCallingConventionAttribute>() != null ||
            (m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType == typeof(__Usual[]));

        internal static object[] BindArgs(MethodBase m, __Usual[] args)
        {
            args = args ?? new __Usual[0];
            var ps = m.GetParameters();
            if (IsClipper(m) && ps.Length == 1) return new object[] { args };
            var res = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++)
            {
                var p = ps[i];
                if (p.GetCustomAttribute<ParamArrayAttribute>() != null)
                {
                    var et = p.ParameterType.GetElementType();
                    var rest = args.Skip(i).ToArray();
                    var arr = Array.CreateInstance(et, rest.Length);
                    for (int k = 0; k < rest.Length; k++) arr.SetValue(ConvertTo(rest[k], et), k);
                    res[i] = arr;
                    break;
                }
                if (i < args.Length && !(args[i].IsNil && p.ParameterType != typeof(__Usual) && p.HasDefaultValue))
                    res[i] = ConvertTo(args[i], p.ParameterType);
                else if (p.HasDefaultValue && p.DefaultValue != DBNull.Value && !(p.ParameterType == typeof(__Usual)))
                    res[i] = p.DefaultValue;
                else
                {
                    var dpv = p.GetCustomAttribute<DefaultParameterValueAttribute>();
                    if (dpv != null && dpv.Flag == 1 && dpv.Value != null) res[i] = ConvertTo(__Usual.FromObject(dpv.Value), p.ParameterType);
                    else res[i] = ConvertTo(__Usual._NIL, p.ParameterType);
                }
            }
            return res;
        }

        private static MethodInfo Pick(MethodInfo[] ms, int argc)
        {
            if (ms.Length == 0) return null;
            var clipper = ms.FirstOrDefault(IsClipper);
            if (clipper != null) return clipper;
            return ms.FirstOrDefault(m => m.GetParameters().Length == argc)
                ?? ms.FirstOrDefault(m => m.GetParameters().Length >= argc)
                ?? ms[0];
        }

        private static __Usual Invoke(MethodBase m, object target, __Usual[] args)
        {
            try
            {
                object r = m.Invoke(target, BindArgs(m, args));
                if (m is MethodInfo mi && mi.ReturnType == typeof(void)) return __Usual._NIL;
                // a method returning a pointer (a window's Handle) gives a PTR
                if (r is Pointer p) { unsafe { return new IntPtr(Pointer.Unbox(p)); } }
                return __Usual.FromObject(r);
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public static __Usual Send(object o, string method, params __Usual[] args)
        {
            o = Unwrap(o);
            if (o == null) throw new Error("Send: no object for method " + method);
            var m = Pick(Methods(o.GetType(), method), args?.Length ?? 0);
            if (m != null) return Invoke(m, o, args);
            var p = Property(o.GetType(), method);
            if (p != null && (args == null || args.Length == 0)) return IVarGet(o, method);
            var nm = Pick(Methods(o.GetType(), "NoMethod"), 0);
            if (nm != null)
            {
                var all = new List<__Usual> { new __Symbol(method) };
                if (args != null) all.AddRange(args);
                return Invoke(nm, o, all.ToArray());
            }
            throw new Error("Send: no exported method " + method.ToUpperInvariant() + " in class " + o.GetType().Name);
        }

        public static __Usual Send(__Usual o, string method, params __Usual[] args) => Send(__Usual.ToObject(o), method, args);
        public static __Usual __InternalSend(__Usual o, string method, params __Usual[] args) => Send(__Usual.ToObject(o), method, args);
        public static __Usual _SendClassParams(object o, string method, __Array args) => Send(Unwrap(o), method, args == null ? new __Usual[0] : args.ToArray());
        public static __Usual _SendClassParams(__Usual o, string method, __Array args) => _SendClassParams(__Usual.ToObject(o), method, args);

        public static __Usual IVarGet(object o, string name)
        {
            o = Unwrap(o);
            if (o == null) throw new Error("IVarGet: no object for " + name);
            Type t = o.GetType();
            var p = Property(t, name);
            if (p != null && p.CanRead) return Get(() => p.GetValue(o));
            var f = Field(t, name);
            if (f != null) return __Usual.FromObject(f.GetValue(o));
            var nm = Pick(Methods(t, "NoIVarGet"), 1);
            if (nm != null) return Invoke(nm, o, new __Usual[] { new __Symbol(name) });
            throw new Error("IVarGet: no exported variable " + name.ToUpperInvariant() + " in class " + t.Name);
        }

        private static __Usual Get(Func<object> f)
        {
            try { return __Usual.FromObject(f()); }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public static __Usual IVarPut(object o, string name, __Usual value)
        {
            o = Unwrap(o);
            if (o == null) throw new Error("IVarPut: no object for " + name);
            Type t = o.GetType();
            var p = Property(t, name);
            if (p != null && p.CanWrite)
            {
                try { p.SetValue(o, ConvertTo(value, p.PropertyType)); }
                catch (TargetInvocationException e) when (e.InnerException != null)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
                return value;
            }
            var f = Field(t, name);
            if (f != null) { f.SetValue(o, ConvertTo(value, f.FieldType)); return value; }
            var nm = Pick(Methods(t, "NoIVarPut"), 2);
            if (nm != null) { Invoke(nm, o, new __Usual[] { new __Symbol(name), value }); return value; }
            throw new Error("IVarPut: no exported variable " + name.ToUpperInvariant() + " in class " + t.Name);
        }

        /// <summary>
        /// These Self variants only forward to IVarGet and IVarPut here. In X#, the Self variants
        /// can also reach non-exported members that plain IVarGet and IVarPut refuse. In this stub
        /// both paths behave alike and both reach non-public members, because Inst includes
        /// NonPublic.
        /// </summary>
        public static __Usual IVarGetSelf(object o, string name) => IVarGet(o, name);
        public static __Usual IVarPutSelf(object o, string name, __Usual value) => IVarPut(o, name, value);

        public static bool IsMethod(object o, string name)
        {
            o = Unwrap(o);
            return o != null && Methods(o.GetType(), name).Length > 0;
        }
        public static bool IsMethodUsual(__Usual o, string name) => IsMethod(__Usual.ToObject(o), name);
        public static bool IsAccess(object o, string name)
        {
            o = Unwrap(o);
            return o != null && Property(o.GetType(), name)?.CanRead == true;
        }
        public static bool IsAssign(object o, string name)
        {
            o = Unwrap(o);
            return o != null && Property(o.GetType(), name)?.CanWrite == true;
        }
        public static bool IsInstanceVariable(object o, string name)
        {
            o = Unwrap(o);
            return o != null && Field(o.GetType(), name) != null;
        }

        public static bool IsInstanceOf(object o, string className)
        {
            o = Unwrap(o);
            if (o == null || string.IsNullOrEmpty(className)) return false;
            for (Type t = o.GetType(); t != null; t = t.BaseType)
                if (string.Equals(t.Name, className, StringComparison.OrdinalIgnoreCase) || string.Equals(t.FullName, className, StringComparison.OrdinalIgnoreCase))
                    return true;
            return false;
        }
        public static bool IsInstanceOfUsual(__Usual o, string className) => IsInstanceOf(__Usual.ToObject(o), className);

        public static __Symbol ClassName(object o)
        {
            o = Unwrap(o);
            return new __Symbol(o == null ? "" : o.GetType().Name);
        }

        private static readonly ConcurrentDictionary<string, Type> _classes = new ConcurrentDictionary<string, Type>();

        public static Type FindClass(string name)
        {
            return _classes.GetOrAdd(name.ToUpperInvariant(), k =>
            {
                foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] types;
                    try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(x => x != null).ToArray(); }
                    var t = types.FirstOrDefault(x => x.IsClass && !x.IsAbstract && (string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase) || string.Equals(x.FullName, name, StringComparison.OrdinalIgnoreCase)));
                    if (t != null) return t;
                }
                return null;
            });
        }

        public static bool IsClass(__Symbol name) => FindClass(name) != null;

        public static object CreateInstance(__Usual className, params __Usual[] args)
        {
            string name = (string)className;
            Type t = FindClass(name) ?? throw new Error("CreateInstance: class " + name + " not found");
            args = args ?? new __Usual[0];
            var ctors = t.GetConstructors(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            var c = ctors.FirstOrDefault(IsClipper) ?? ctors.FirstOrDefault(x => x.GetParameters().Length == args.Length)
                ?? ctors.OrderBy(x => x.GetParameters().Length).FirstOrDefault(x => x.GetParameters().Length >= args.Length) ?? ctors.First();
            try { return c.Invoke(BindArgs(c, args)); }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
        public static object CreateInstance(__Symbol className, params __Usual[] args) => CreateInstance((__Usual)className, args);
        public static object CreateInstance(string className, params __Usual[] args) => CreateInstance((__Usual)className, args);

        public static __Array IVarList(object o)
        {
            o = Unwrap(o);
            var a = new __Array();
            if (o != null)
                foreach (var p in o.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)) a.Add(new __Symbol(p.Name));
            return a;
        }
        public static __Array MethodList(object o)
        {
            o = Unwrap(o);
            var a = new __Array();
            if (o != null)
                foreach (var m in o.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance).Where(x => !x.IsSpecialName).Select(x => x.Name).Distinct()) a.Add(new __Symbol(m));
            return a;
        }
    }
}
