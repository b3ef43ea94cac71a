/*
 * Gives a VO.CHttp subclass an untyped owner field, and declares a VO-style struct holding a
 * single raw pointer.
 */
using XSharp;


public partial class MyHttp : VO.CHttp
{

	protected object oOwner;
}

[XSharp.Internal.VoStructAttribute(4, 4)]
public
struct StructureSelf
{
	public unsafe void* PtrSelf;
}
