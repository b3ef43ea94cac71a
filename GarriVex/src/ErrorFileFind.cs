// FFirst and FDate, the runtime's find-a-file pair, which the error log window and its print
// call to stamp the application name with the date of the program file; the runtime stand-in
// lacks them, so they stand here for those two classes: FFirst looks the file (or mask) up and
// keeps what it found, FDate gives the date of that file.
using XSharp;
using static XSharp.RT.Functions;

internal static class ErrorFileFind
{
	private static __Array aFound = new __Array(new __Usual[0]);

	internal static bool First(string cPath)
	{
		aFound = Directory(cPath ?? "", __Usual._NIL);
		return ALen(aFound) > 0;
	}

	internal static __Date Date() => ALen(aFound) > 0 ? (__Date)((__Array)aFound[0])[2] : __Date.NullDate();
}

public partial class ErrorWindow
{
	protected static bool FFirst(string cPath, uint nAttr) => ErrorFileFind.First(cPath);
	protected static __Date FDate() => ErrorFileFind.Date();
}

public partial class ErrorPrint
{
	protected static bool FFirst(string cPath, uint nAttr) => ErrorFileFind.First(cPath);
	protected static __Date FDate() => ErrorFileFind.Date();
}
