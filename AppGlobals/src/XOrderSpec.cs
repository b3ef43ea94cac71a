/*
 * Holds the settings of one index order in public fields and converts to and from the runtime's
 * __Usual type so it can pass through untyped code. The constructor fills the file name, order
 * name, key expression, key block and unique flag from its arguments and sets All to true. It
 * leaves the counters and the remaining flags and blocks at their field defaults.
 */
using XSharp;

public class XOrderSpec
{
	public string DBFName;
	public string FileName;
	public string FileDesc;
	public string OrderName;
	public string OrderDesc;
	public __Usual OrderBlock;
	public string OrderExpr;
	public __Usual Unique;
	public __Usual ForBlock;
	public string ForCond;
	public bool All;
	public __Usual WhileBlock;
	public __Usual EvalBlock;
	public int Interval;
	public int Start;
	public int Records;
	public int Recno;
	public bool Rest;
	public bool Descend;
	public bool Additive;
	public bool Current;
	public bool Custom;
	public bool NoOptimize;

	public static implicit operator __Usual(XOrderSpec o) => new __Usual((object)o);
	/// <summary>
	/// Unwraps the stored object and casts it, so a __Usual holding an object of another type makes
	/// the cast throw InvalidCastException.
	/// </summary>
	public static explicit operator XOrderSpec(__Usual u) => (XOrderSpec)__Usual.ToObject(u);

	[XSharp.Internal.ClipperCallingConvention(new string[] { "cOrderName", "cFileName", "cOrderExpr", "cbOrderBlock", "lUnique" })]
	public XOrderSpec(params __Usual[] args)
	{
		// Arguments are positional and optional; any that is not supplied is treated as NIL, so a
		// call with none yields empty names and an empty expression.
		int count = args != null ? args.Length : 0;
		__Usual cOrderName = count >= 1 ? args[0] : __Usual._NIL;
		__Usual cFileName = count >= 2 ? args[1] : __Usual._NIL;
		__Usual cOrderExpr = count >= 3 ? args[2] : __Usual._NIL;
		__Usual cbOrderBlock = count >= 4 ? args[3] : __Usual._NIL;
		__Usual lUnique = count >= 5 ? args[4] : __Usual._NIL;

		this.DBFName = "";
		this.FileName = "";
		this.FileDesc = "";
		this.OrderName = "";
		this.OrderDesc = "";
		this.OrderExpr = "";

		this.ForCond = "";

		// A NIL argument becomes an empty string here instead of being stored.
		this.FileName = (string)(__Usual.__InexactNotEquals(cFileName, __Usual._NIL) ? cFileName : (__Usual)"");

		this.OrderName = (string)(__Usual.__InexactNotEquals(cOrderName, __Usual._NIL) ? cOrderName : (__Usual)"");
		this.OrderExpr = (string)(__Usual.__InexactNotEquals(cOrderExpr, __Usual._NIL) ? cOrderExpr : (__Usual)"");

		// The key block and unique flag are stored exactly as passed, NIL included, with no
		// default put in their place.
		this.OrderBlock = cbOrderBlock;

		this.Unique = lUnique;

		this.All = true;

		// The descriptions start as copies of the names, so order name "BYNAME" gives OrderDesc
		// "BYNAME".
		this.FileDesc = this.FileName;
		this.OrderDesc = this.OrderName;
	}
}
