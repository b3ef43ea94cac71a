/*
 * Holds six shared read-only __Psz values, each built from the same text "Open" and created once
 * during the class's static initialization.
 */
using XSharp;
using XSharp.VO;


internal static class OpenKeywords {
	internal static readonly __Psz OpenKeyword1 = new __Psz("Open");

	internal static readonly __Psz OpenKeyword2 = new __Psz("Open");
	internal static readonly __Psz OpenKeyword3 = new __Psz("Open");

	internal static readonly __Psz OpenKeyword4 = new __Psz("Open");
	internal static readonly __Psz OpenKeyword5 = new __Psz("Open");
	internal static readonly __Psz OpenKeyword6 = new __Psz("Open");
}
