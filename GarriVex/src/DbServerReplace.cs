// Replace, the DbServer method that puts one value into one field of every record a condition
// holds for (as VO's DbServer:Replace), which the code change and remove-uncoded windows call on
// their tables; the data server stand-in lacks it, so it stands here as an extension of the
// part: from the top, each record for which cbFor (when given) is true gets uValue in uField.
using XSharp;
using static XSharp.RT.Functions;

internal static class DbServerReplace
{
	public static __Usual Replace(this VO.DbServer oServer, __Usual uValue, __Usual uField, __Usual cbFor)
	{
		// Eval runs the condition in the server's own work area.
		uint nCount = 0;
		oServer.Eval(new __Usual(new CodeBlock(new System.Func<__Usual>(() => { nCount++; return oServer.FIELDPUT(uField, uValue); }), "{|| FIELDPUT }")), cbFor);
		oServer.GoTop();
		return nCount > 0;
	}

	public static __Usual Replace(this VO.DbServer oServer, __Usual uValue, __Usual uField) => Replace(oServer, uValue, uField, __Usual._NIL);
}
