/*
 * Assigns fixed column positions to the import's A_ fields for one file layout, in a single method
 * that sets each field once and returns NIL. Each value is a plain integer assignment, so the
 * order of the statements has no effect on the result.
 */
using System.Windows.Forms;
using static WindowCommands.Functions;

	public partial class VoterFileImport : MergeImport
	{
		/// <summary>
		/// Nothing passed in _args is read, so the result depends only on the constants below.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual XSharp.__Usual OHSoSInit([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] _args)
		{
			// Numbering starts at 2 and skips some positions, such as 10 between A_REGDATE = 9 and
			// A_PARTYAFFIL = 11, so those columns get no field here.
			A_RCOUNTY = 2;
			A_CNTYIDNUM = 3;
			A_LASTN = 4;
			A_FIRSTN = 5;
			A_MIDDLEN = 6;
			A_SUFFIXN = 7;
			A_BIRTHDATE = 8;
			A_REGDATE = 9;
			A_PARTYAFFIL = 11;
			A_ADDRESS1 = 12;
			A_ADDRESS2 = 13;
			A_RCITY = 14;
			A_RSTATE = 15;
			A_ZIP5 = 16;
			A_ZIP4 = 17;
			A_MAILADDR1 = 20;
			A_MAILADDR2 = 21;
			A_MAILCITY = 22;
			A_MAILSTATE = 23;
			A_MAILZIP = 24;
			A_MAILZIP4 = 25;
			A_PRECNAME = 39;
			A_ST_PRCODE = 40;
			// Values are not in ascending order here: 32 follows 40, and 43 comes before 42.
			// Changing one number moves only that field.
			A_DISTUSCONG = 32;
			A_DISTSENATE = 43;
			A_DISTHOUSE = 42;
			A_DISTWARD = 46;
			A_P000307 = 47;
			A_G001107 = 48;
			A_P010508 = 49;
			A_G011106 = 50;
			A_P020507 = 51;
			A_G021105 = 52;
			A_P030506 = 53;
			A_G031104 = 54;
			A_P040302 = 55;
			A_G041102 = 56;
			A_S050208 = 57;
			A_P050503 = 58;
			A_G051108 = 60;
			A_S060207 = 61;
			A_P060502 = 62;
			A_G061107 = 63;
			A_P070508 = 64;
			A_G071106 = 66;
			A_P071106 = 67;
			A_G071211 = 68;
			A_P080304 = 69;
			A_P081014 = 70;
			A_G081104 = 71;
			A_G081118 = 72;
			A_P090505 = 73;
			A_G091103 = 77;
			A_P100504 = 78;
			A_G101102 = 81;
			A_P110503 = 82;
			A_G111108 = 84;
			A_P120306 = 85;
			A_G121106 = 86;
			A_P130507 = 87;
			A_P130910 = 88;
			A_P131001 = 89;
			A_G131105 = 90;
			A_P140506 = 91;
			A_G141104 = 92;
			A_P150505 = 93;
			A_P150915 = 94;
			A_G151103 = 95;
			A_P160315 = 96;
			A_G161108 = 99;
			A_P170502 = 100;
			A_G171107 = 102;
			A_P180508 = 103;
			A_G181106 = 105;
			A_P190507 = 106;
			A_G191105 = 108;
			A_P200317 = 109;
			A_G201103 = 110;
			A_G211102 = 114;
			A_P220503 = 115;
			A_P220802 = 116;
			A_G221108 = 117;
			A_S230808 = 120;
			A_G231107 = 123;
			A_P240319 = 126;
			// NIL is returned in every case, so callers get no status back from this setup.
			return XSharp.__Usual._NIL;
		}
	}
