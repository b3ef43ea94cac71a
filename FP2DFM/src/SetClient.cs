/*
 * Edits two GLOoIVSETSYS fields, each holding four 15-character slots, plus the characters at
 * positions 3 and 4 of the _fuservars field in GLOoIVSYSTEM. XPreShow checks XPassWord before
 * loading anything. It then splits each stored string into its four boxes and passes each of the
 * two characters through xHomeWorkMail. SaveEdits joins the boxes back together and writes both
 * records under lock.
 */
using XSharp;
using static XSharp.Core.Functions;
using static ZipCodes.Functions;

public partial class SetClient : XDataWindow
{
	protected XPushButton oCCPBSAVE;
	protected XPushButton oCCPBCANCEL;
	protected XTextSLE oDCPP4DescSLE;
	protected XTextSLE oDCPP3DescSLE;
	protected XTextSLE oDCPP2DescSLE;
	protected XTextSLE oDCPP1DescSLE;
	protected VO.GroupBox oDCGroupBox2;
	protected XTextSLE oDCPT4DescSLE;
	protected XTextSLE oDCPT3DescSLE;
	protected XTextSLE oDCPT2DescSLE;
	protected XTextSLE oDCPT1DescSLE;
	protected VO.GroupBox oDCGroupBox1;
	protected XHomeWorkMSLE oDCPrimarySLE;
	protected XFixedText oDCFixedText8;
	protected XFixedText oDCFixedText9;
	protected XHomeWorkMSLE oDCSecondarySLE;

	public override __Usual PostInit(params __Usual[] args)
	{
		return __Usual._NIL;
	}

	public override __Usual SaveEdits(params __Usual[] args)
	{
		string cData	= "";
		string cPhone	= "";
		string cSys		= "";

		// The stored string is the four buffers joined in order. XPreShow reads them back from
		// offsets 1, 16, 31 and 46.
		cData = oDCPT1DescSLE.Buffer + oDCPT2DescSLE.Buffer + oDCPT3DescSLE.Buffer + oDCPT4DescSLE.Buffer;

		cPhone = oDCPP1DescSLE.Buffer + oDCPP2DescSLE.Buffer + oDCPP3DescSLE.Buffer + oDCPP4DescSLE.Buffer;

		cSys = GLOoIVSYSTEM.FIELDGET(SymbolTable._fuservars);
		// Only positions 3 and 4 change. For example, "ABxyZZ" with primary "H…" and secondary
		// "W…" becomes "ABHWZZ".
		cSys = SubStr3(cSys, 1, 2) + SubStr3(oDCPrimarySLE.Buffer, 1, 1) + SubStr3(oDCSecondarySLE.Buffer, 1, 1) + SubStr2(cSys, 5);

		CannotCloseWindow();

		// Each record is locked, written and committed on its own, GLOoIVSETSYS first.
		// CannotCloseWindow and CanCloseWindow bracket both writes.
		GLOoIVSETSYS.RecLock();

			GLOoIVSETSYS.FIELDPUT(SymbolTable._ftphones, cData);
			GLOoIVSETSYS.FIELDPUT(SymbolTable._fpphones, cPhone);

		GLOoIVSETSYS.RecUnLockCommit();


		GLOoIVSYSTEM.RecLock();

			GLOoIVSYSTEM.FIELDPUT(SymbolTable._fuservars, cSys);

		GLOoIVSYSTEM.RecUnLockCommit();

		CanCloseWindow();

		return true;
	}

	public override __Usual XPreShow(params __Usual[] args)
	{
		string cData	= "";
		string cPhone	= "";

		// When the check fails this returns false without loading any field.
		if (!XPassWord(this, 20))
			return false;

		cData = GLOoIVSETSYS.FIELDGET(SymbolTable._ftphones);
		cPhone = GLOoIVSETSYS.FIELDGET(SymbolTable._fpphones);

		oDCPrimarySLE.Buffer = xHomeWorkMail(SubStr3(GLOoIVSYSTEM.FIELDGET(SymbolTable._fuservars), 3, 1));

		oDCSecondarySLE.Buffer = xHomeWorkMail(SubStr3(GLOoIVSYSTEM.FIELDGET(SymbolTable._fuservars), 4, 1));

		oDCPT1DescSLE.Buffer = SubStr3(cData, 1, 15);

		oDCPT2DescSLE.Buffer = SubStr3(cData, 16, 15);

		oDCPT3DescSLE.Buffer = SubStr3(cData, 31, 15);

		oDCPT4DescSLE.Buffer = SubStr3(cData, 46, 15);

		oDCPP1DescSLE.Buffer = SubStr3(cPhone, 1, 15);

		oDCPP2DescSLE.Buffer = SubStr3(cPhone, 16, 15);

		oDCPP3DescSLE.Buffer = SubStr3(cPhone, 31, 15);

		oDCPP4DescSLE.Buffer = SubStr3(cPhone, 46, 15);

		return true;
	}
}
