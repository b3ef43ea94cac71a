/*
 * Provides workarea helpers on top of the XSharp runtime: an order-info wrapper that hands its
 * result back through the caller's argument array, a seek that emulates an exact "seek last" on
 * drivers other than the CDX/ADT ones, increment and decrement helpers that seek relies on, a map
 * from value-type letters to usual type codes, and a lazily built character-code table.
 * bValueIncrease and bValueDecrease get that table from AsciiTools.bGetASCIITable, which fills the
 * static Functions.AsciiTableCache on its first call and reuses it afterwards. The constants are
 * plain numbers and flag bits, none of which the helpers here read except the driver names.
 */
#pragma warning disable 1591

using System;

/// <summary>
/// Entry hook for module start-up; it forwards to Functions.InitProcs, whose body is empty, so
/// calling it has no effect.
/// </summary>
internal static class Module
{
	public static void RunInitProcs()
	{
		solsaVex.Functions.InitProcs();
	}

}

namespace solsaVex
{
	public static class Functions
	{
		/// <summary>
		/// Several constants share a value, such as BASOI_ITEMCOUNT and BASOI_SCOPEBOTTOM (both 11)
		/// or DBR_ITEMCOUNT and DBR_RECNO (both 6), so a number alone cannot tell which constant
		/// produced it.
		/// </summary>
		public const  int BASOI_CONDITION  = 3;
		public const  int BASOI_CONDITIONBLOCK = 4;
		public const  int BASOI_DESCEND = 5;
		public const  int BASOI_EXPRESSION = 1;
		public const  int BASOI_EXPRESSIONBLOCK = 2;
		public const  int BASOI_ITEMCOUNT = 11;
		public const  int BASOI_KEYCOUNT = 7;
		public const  int BASOI_KEYLIST = 8;
		public const  int BASOI_KEYLIST_ITEMCOUNT = 2;
		public const  int BASOI_KEYLIST_RECNO = 1;
		public const  int BASOI_KEYLIST_VALUE = 2;
		public const  int BASOI_KEYNO = 6;
		public const  int BASOI_NAME = 9;
		public const  int BASOI_SCOPEBOTTOM = 11;
		public const  int BASOI_SCOPETOP = 10;
		public const  int BASRELI_AUTOCLOSE = 4;
		public const  int BASRELI_CHILDSERVER = 1;
		public const  int BASRELI_EXPRESSION = 2;
		public const  int BASRELI_EXPRESSIONBLOCK = 3;
		public const  int BASRELI_ITEMCOUNT = 4;
		public const  int BDATAFORMAT_DBASE = 1;
		public const  int BDATAFORMAT_NORMAL = 0;
		public const  int DBR_APPENDPENDING = 4;
		public const  int DBR_BUFFERED = 1;
		public const  int DBR_BUFFEREDDATA = 2;
		public const  int DBR_BUFFEREDDATA_RECNO = 1;
		public const  int DBR_BUFFEREDDATA_RECORD = 2;
		public const  int DBR_CHANGED = 5;
		public const  int DBR_ITEMCOUNT = 6;
		public const  int DBR_RECNO = 6;
		public const  int DBR_SAVED = 3;
		public const  int DBR_SAVED_COUNT = 2;
		public const  int DBR_SAVED_RECNO = 1;
		public const  int DBRELI_CHILDSERVER = 1;
		public const  int DBRELI_EXPRESSION = 2;
		public const  int DBRELI_EXPRESSIONBLOCK = 3;
		public const  int DBRELI_ITEMCOUNT = 3;
		/// <summary>
		/// The uint constants with power-of-two values (DBRFF_, BVDSF_, BVDSO_, BVSDSSO_) are bit
		/// flags meant to be combined with bitwise OR, each group having a zero "NONE" value.
		/// </summary>
		public const  uint DBRFF_NONE = 0;
		public const  uint DBRFF_REMOVEDUPLICATERECNO = 0x2;
		public const  uint DBRFF_SORTRECORDS = 1;
		public const  int DBRFM_EXCLUDE = 1;
		public const  int DBRFM_INCLUDE = 0;
		public const  int DBRI_APPENDPENDING = 6005;
		public const  int DBRI_BDBSERVER = 6000;
		public const  int DBRI_BUFFERED = 6001;
		public const  int DBRI_BUFFEREDAPPENDCOUNT = 6007;
		public const  int DBRI_BUFFEREDAPPENDPENDING = 6006;
		public const  int DBRI_BUFFEREDDATA = 6002;
		public const  int DBRI_CHANGED = 6003;
		public const  int DBRI_INITIALIZE = 16008;
		public const  int DBRI_SAVED = 6004;
		public const  uint BDSS_SRVFLG_ADSRDD = 1;
		public const  int BAUTO = 0;
		public const  int BACTIVE = 1;
		public const  int BINACTIVE = 2;
		/// <summary>
		/// bdbSeek compares these driver names, together with "DBFCDX", against the upper-cased
		/// RddName() to pick the native seek path.
		/// </summary>
		public const  string RDDNAME_ADSADT = "ADSADT";
		public const  string RDDNAME_ADSCDX = "AXDBFCDX";
		public const  string RDDNAME_ADSNTX = "AXDBFNTX";
		public const  uint BVDSF_NONE = 0;
		public const  uint BVDSF_RECORDFIRSTNULL = 1;
		public const  uint BVDSF_RECORDLASTNULL = 0x2;
		public const  uint BVDSF_SERVERORDERSUPPORT = 0x4;
		public const  int BVDSI_OWNER = 1;
		public const  int BVDSI_JOINKEYBLOCK = 2;
		public const  int BVDSI_JOINKEYEXPRESSION = 3;
		public const  int BVDSI_JOINVALUEBLOCK = 4;
		public const  int BVDSI_JOINVALUEEXPRESSION = 5;
		public const  int BVDSI_JOINGOTOPBLOCK = 6;
		public const  int BVDSI_JOINGOTOPEXPRESSION = 7;
		public const  int BVDSI_JOINGOBOTTOMBLOCK = 8;
		public const  int BVDSI_JOINGOBOTTOMEXPRESSION = 9;
		public const  int BVDSI_JOINSEARCHBLOCK = 10;
		public const  int BVDSI_JOINSEARCHEXPRESSION = 11;
		public const  int BVDSI_ROWNOBLOCK = 12;
		public const  int BVDSI_ROWNOEXPRESSION = 13;
		public const  int BVDSI_ROWNOLASTBLOCK = 14;
		public const  int BVDSI_ROWNOLASTEXPRESSION = 15;
		public const  int BVDSI_RECORDFACTOR = 16;
		public const  int BVDSI_FIELDPREFIX = 17;
		public const  int BVDSI_FIELDLIST = 18;
		public const  int BVDSI_ITEMCOUNT = 18;
		/// <summary>
		/// The negative BVDSI_ values cannot collide with the positive slot values 1 to 18 of the
		/// same prefix.
		/// </summary>
		public const  int BVDSI_INITIALIZE = -1;
		public const  int BVDSI_JOINKEY = -2;
		public const  int BVDSI_JOINVALUE = -3;
		public const  int BVDSI_ROWNO = -4;
		public const  int BVDSI_ROWNOLAST = -5;
		public const  uint BVDSO_NONE = 0;
		public const  uint BVDSO_RELATION_1_1 = 1;
		public const  uint BVDSO_RELATION_1_N = 0x2;
		public const  uint BVDSO_RELATION_1_NP = 0x4;
		public const  uint BVDSO_SERVER_AUTOCLOSE = 0x8;
		public const  uint BVDSO_SERVER_SEEK = 0x10;
		public const  uint BVDSO_SERVER_SEEK_LAST = 0x20;
		public const  uint BVDSO_EXCLUDEFIELDLIST = 0x40;
		public const  uint BVDSO_AUTOFIELDPREFIX = 0x80;
		public const  uint BVDSO_EMPTYFIELDVALUE_STRINGWITHSPACE = 0x100;
		/// <summary>
		/// Occupies only the top four bits, so it never overlaps the lower BVDSO_ flags (0x1 to
		/// 0x100).
		/// </summary>
		public const  uint BVDSO_AUTO = 0xF0000000;
		public const  int BDSRSC_SERVER = 1;
		public const  int BDSRSC_RECORD = 2;
		public const  int BDSRSC_CARGO = 3;
		public const  int BDSRSC_ITEMCOUNT = 3;
		public const  int BDSRSC_RECORD_RECNO = 1;
		public const  int BDSRSC_RECORD_BOF = 2;
		public const  int BDSRSC_RECORD_EOF = 3;
		public const  int BDSRSC_RECORD_CARGO = 4;
		public const  int BDSRSC_RECORD_ITEMCOUNT = 4;
		public const  int BVSDSSD_BACKWARDS = 1;
		public const  int BVSDSSD_FORWARDS = 2;
		public const  uint BVSDSSO_RECORDBOTTOM = 0x2;
		public const  uint BVSDSSO_RECORDTOP = 1;
		public const  int BVSFI_ALIAS = 5;
		public const  int BVSFI_DATAFIELD = 8;
		public const  int BVSFI_DATASOURCE = 9;
		public const  int BVSFI_DEC = 4;
		public const  int BVSFI_ITEMCOUNT = 9;
		public const  int BVSFI_LEN = 3;
		public const  int BVSFI_NAME = 1;
		public const  int BVSFI_SERVER = 6;
		public const  int BVSFI_SERVERFIELDSYM = 7;
		public const  int BVSFI_TYPE = 2;
		public const  uint BVSO_NONE = 0;
		public const  uint BVSO_READONLY = 1;
		public const  int BVSRECNO_UNKNOWN = -1;
		public const  int BVSS_BOF = 3;
		public const  int BVSS_EOF = 2;
		public const  int BVSS_SUCCESS = 1;
		public const  int BVSS_UNKNOWN = 0;
		/// <summary>
		/// Clipper-convention entry point: arguments arrive as an array, and any not passed become
		/// NIL, so callers may omit trailing parameters.
		/// </summary>
		[XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "kOrderInfoType", "uIndex", "uOrder", "uValue" })]
		public static XSharp.__Usual bdbOrderInfo( params XSharp.__Usual[] o)
		{
			int _ArgCount = o?.Length ?? 0;
			var kOrderInfoType = _ArgCount >= 1 ? o[0] : XSharp.__Usual._NIL;
			var uIndex = _ArgCount >= 2 ? o[1] : XSharp.__Usual._NIL;
			var uOrder = _ArgCount >= 3 ? o[2] : XSharp.__Usual._NIL;
			var uValue = _ArgCount >= 4 ? o[3] : XSharp.__Usual._NIL;
			try
			{
				// The index name stays empty unless uIndex is a FILESPEC object, whose FullPath
				// property is read, or a plain string.
				string cIndex = "";
				if (XSharp.RT.Functions.IsInstanceOfUsual( uIndex, (string)SymbolTable._filespec) )
				{
					cIndex = (string)XSharp.RT.Functions.IVarGet( XSharp.__Usual.ToObject(uIndex), "FullPath");
				}
				else if (XSharp.RT.Functions.IsString( uIndex) )
				{
					cIndex = (string)uIndex;
				}
				// For order-info kinds 3 and 26 the deleted-records filter is switched off for the
				// call and then set back to the value SetDeleted returned, so those queries see
				// deleted records too.
				if (XSharp.__Usual.__InexactEquals( kOrderInfoType, 3) || XSharp.__Usual.__InexactEquals( kOrderInfoType, 26))
				{
					bool sdeleted = XSharp.Core.Functions.SetDeleted(false);
					XSharp.RT.Functions.VoDbOrderInfo( (uint)kOrderInfoType, cIndex, uOrder, ref uValue);
					XSharp.Core.Functions.SetDeleted(sdeleted);
				}
				else
				{
					XSharp.RT.Functions.VoDbOrderInfo( (uint)kOrderInfoType, cIndex, uOrder, ref uValue);
				}
				return uValue;
			}
			finally
			{
				// Runs even when the call throws; writing uValue back into the fourth slot gives
				// the caller by-reference behaviour, and it is skipped when fewer than four
				// arguments came in, since o[3] would not exist.
				if (_ArgCount >= 4)
				{
					o[3]=uValue;
				}
			}
		}

		/// <summary>
		/// Makes the work area numbered iSelect current and returns what VoDbSetSelect returns; the
		/// uint is cast to int first.
		/// </summary>
		public static uint bdbRestoreSelect( uint iSelect)
		{
			return XSharp.RT.Functions.VoDbSetSelect( (int)( iSelect ));
		}

		/// <summary>
		/// Returns true only when a matching key is found; lLast asks for the last record with that
		/// key, which the CDX/ADT drivers do natively and the other drivers get through the
		/// emulation below.
		/// </summary>
		public static bool bdbSeek( XSharp.__Usual uValue, bool lSoftSeek, bool lLast)
		{
			bool result;
			string cUpper;
			XSharp.__Usual uResult;
			XSharp.__Usual uKey = default(XSharp.__Usual);
			result = false;
			// Upper() makes the driver-name comparison case-insensitive.
			cUpper = XSharp.Core.Functions.Upper(XSharp.RT.Functions.RddName()) ;
			if (cUpper == "DBFCDX" || cUpper==RDDNAME_ADSCDX || cUpper==RDDNAME_ADSADT)
			{
				if (XSharp.RT.Functions.DbSeek( uValue, lSoftSeek, lLast))
				{
				result = XSharp.RT.Functions.VoDbFound();
				}
			}
			else
			{
			// VO/NTX-Besonderheiten, siehe auch eb_bServer.New
				if ((! lLast) || lSoftSeek)
				{
				// Wenn lSoftSeek, dann bleibt nur, den Lastmode immer auf FALSE zu stellen, denn bei lSoftSeek ist die
				// Sache klar. Aber bei lSoftSeek und lLast soll ja im diesem Else-Zweig BDBSeek exakt nach
				// uValue suchen. Nun seekt VO/NTX aber nicht exakt, sondern positioniert sich auf den naechsten
				// groesseren Wert. Der Trick ist also, (immer) FALSE rein, zu untersuchen, ob es den Last-Wert gibt,
				// und wenn ja, den entsprechend groesseren als naechste Position zu beziehen. Das erste funktioniert
				// stets und ist der Kern der Sache.
					if (XSharp.RT.Functions.VoDbSeek( uValue, lSoftSeek))
					{
						result = XSharp.RT.Functions.VoDbFound();
					}
				}
				else
				{
				// In the emulation branch, the searched value is moved one step past uValue in
				// index order: decreased when DbOrderInfo(22) is true, increased otherwise.
				if ((bool)XSharp.RT.Functions.DbOrderInfo( 22))
				{
					uResult = bValueDecrease( uValue);
				}
				else
				{
					uResult = bValueIncrease( uValue);
				}
				// A soft seek on the neighbouring value stops on the first key beyond every uValue
				// key, or at end of file; e.g. for "ABC" increased to "ABD", it lands on the first
				// key at or after "ABD".
				XSharp.RT.Functions.VoDbSeek( uResult, true);
				// Stepping back one record should reach the last key that belongs to uValue; order
				// info 38 reads the current key into uKey, and an inexact compare decides the
				// match. If the skip fails, result stays false.
				if (XSharp.RT.Functions.VoDbSkip( -1) && XSharp.RT.Functions.VoDbOrderInfo( 38u, "", 0, ref uKey))
				{
						result = XSharp.__Usual.__InexactEquals( uKey, uValue);
				}
				// On a miss, the record pointer is moved past the bottom record (go bottom, then
				// skip 1), leaving it at end of file like a failed exact seek.
				if (! result && ! XSharp.RT.Functions.VoDbEof())
				{
					XSharp.RT.Functions.VoDbGoBottom();
					XSharp.RT.Functions.VoDbSkip(1);
				}
				}
			}
			return result;
		}

		/// <summary>
		/// Treats as a code block either a real code block or any object that has an EVAL method,
		/// so objects that evaluate like blocks are accepted too.
		/// </summary>
		public static bool bIsCodeblock( XSharp.__Usual uValue)
		{
			bool result;
			result = XSharp.RT.Functions.IsCodeBlock(uValue) ;
			if (! result)
			{
			// Neue OOP-DataServer (Debugger; 26.08.01)
				if (XSharp.RT.Functions.IsObject( uValue) && XSharp.RT.Functions.IsMethod( XSharp.__Usual.ToObject(uValue), (string)SymbolTable._eval))
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Upper-cases the letter first, so "c" and "C" both give 7; "C" and "M" share code 7, and
		/// an unknown letter gives 0, the same as "U".
		/// </summary>
		public static uint bUsualTypeFromValType( string cType)
		{
			uint result;
			cType = XSharp.Core.Functions.Upper(cType);
			switch (cType)
			{
				case "A":
					result = 5;
					break;
				case "B":
					result = 9;
					break;
				case "C":
				case "M":
					result = 7;
					break;
				case "D":
					result = 2;
					break;
				case "L":
					result = 8;
					break;
				case "N":
					result = 3;
					break;
				case "O":
					result = 6;
					break;
				case "U":
					result = 0;
					break;
				case "#":
					result = 10;
					break;
				case "-":
					result = 18;
					break;
				// An empty or unrecognised string also ends here with 0.
				default:
					result = 0;
					break;
			}
			return result;
		}

		/// <summary>
		/// Returns the value one step below uValue for the usual types 8, 2, 1, 3 and 7; any other
		/// type leaves the result at its default.
		/// </summary>
		public static XSharp.__Usual bValueDecrease( XSharp.__Usual uValue)
		{
			XSharp.__Usual result = default(XSharp.__Usual);
			// siehe SetNavigateMode(BSEEK_NAVIGATE_LAST)
			// 20151210 teure funktion beim erstenmal durchschalten, 3-bis faches n.... dann ist es auch nicht teuerer als vorher  AScan( ascii_table,   Asc( SubStr( s, length ) ) )
			uint uType;
			byte nASCII;
			XSharp.__Array aASCIITable;
			int iPos;
			uint cLength;
			uType = XSharp.RT.Functions.UsualType(uValue);
			switch (uType)
			{
				case 8:
					// Type 8 is the logical type, so a step in either direction just flips it.
					result = ! uValue;
					break;
				case 2 :
				case 1 :
					// Types 2 and 1 step by a whole unit.
					result = uValue - 1;
					break;
				case 3:
					// The step size comes from the fraction's text: NTrim(Frac(x)) gives e.g.
					// "0.25", SubStr2 from position 3 keeps "25", its length is 2, so 10^-2 = 0.01
					// is subtracted.
					cLength = XSharp.Core.Functions.SLen(XSharp.Core.Functions.SubStr2(XSharp.RT.Functions.NTrim(XSharp.RT.Functions.Frac((XSharp.__Float)uValue)), 3));
					result = uValue - (XSharp.__Usual)(1.0 / Math.Pow(10, cLength));
					break;
				case 7:
					cLength = XSharp.Core.Functions.SLen((string)uValue) ;
					// An empty string has nothing smaller, so it stays empty.
					if (cLength == 0)
					{
						result = "";
					}
					else
					{
						aASCIITable = AsciiTools.bGetASCIITable();
						result = uValue;

						// Takes the last character's code, masked to one byte, to find it in the
						// sorted table.
						nASCII = (byte)(XSharp.Core.Functions.Asc(XSharp.Core.Functions.CharPos((string)result, cLength)) & 0xff);

						// AScan gives a 1-based position within the table's collation order, not
						// the character code itself.
						iPos = (int)XSharp.RT.Functions.AScan( aASCIITable,  nASCII );

						// When the last character is the first entry in the table it has no
						// predecessor, so it is dropped; e.g. a one-character string made of that
						// entry becomes "".
						if (iPos==1)
						{
							result = XSharp.Core.Functions.Left((string)result, ( cLength - 1 ));
						}
						else
						{
							// Otherwise the last character is replaced by the entry one before it
							// in table order; iPos-1-1 turns the 1-based position iPos-1 into a
							// zero-based index.
							result = XSharp.Core.Functions.Left((string)result, ( cLength - 1 ))+ XSharp.Core.Functions.Chr((uint)aASCIITable[iPos-1-1]);
						}
					}
					break;
			}
			return result;
		}

		/// <summary>
		/// Mirror of bValueDecrease: returns the value one step above uValue for the usual types 8,
		/// 2, 1, 3 and 7, with the same handling for logic, whole-unit and fractional numbers.
		/// </summary>
		public static XSharp.__Usual bValueIncrease( XSharp.__Usual uValue)
		{
			XSharp.__Usual result = default(XSharp.__Usual);
			// siehe SetNavigateMode(BSEEK_NAVIGATE_FIRST)
			// 2015110 teuer beim Erstenmal durchschalten, sonst nicht
			uint uType;
			byte nASCII;
			XSharp.__Array aASCIITable;
			int iPos = 0;
			bool lLastChar;
			uint cLength, i;
			uType = XSharp.RT.Functions.UsualType(uValue);
			switch (uType)
			{
				case 8:
					result = ! uValue;
					break;
				case 2 :
				case 1 :
					result = uValue + 1;
					break;
				case 3:
					cLength = XSharp.Core.Functions.SLen(XSharp.Core.Functions.SubStr2(XSharp.RT.Functions.NTrim(XSharp.RT.Functions.Frac((XSharp.__Float)uValue)), 3));
					result = uValue + (XSharp.__Usual)(1.0 / Math.Pow(10, cLength));
					break;
				case 7:
					cLength = XSharp.Core.Functions.SLen((string)uValue) ;
					// An empty string grows to a single character, the first entry of the table.
					if (cLength == 0)
					{
						aASCIITable = AsciiTools.bGetASCIITable();
						result = XSharp.Core.Functions.Chr((uint)aASCIITable[0]);
					}
					else
					{
					aASCIITable = AsciiTools.bGetASCIITable();
					result = uValue;
					lLastChar = false;
					// Each pass looks up the character at position cLength; as soon as it is not
					// the 256th table entry the loop stops with i still equal to cLength.
					for ( i = cLength ; i>= 1 ; i-- )
					{
						nASCII = (byte)(XSharp.Core.Functions.Asc(XSharp.Core.Functions.CharPos((string)result, cLength)) & 0xff);
						iPos = (int)XSharp.RT.Functions.AScan( aASCIITable,  nASCII );
						if (iPos < 256)
						{
							lLastChar = true;
							break;
						}
					}
					// When the loop never stops, that character is the last table entry, so the
					// first table entry is appended instead; e.g. "AB" becomes "AB" plus that
					// first character.
					if (! lLastChar)
					{
						result = result + (XSharp.__Usual)XSharp.Core.Functions.Chr( (uint)aASCIITable[0])  ;
					}
					else
					{
						// Replaces the character at i with the next table entry: aASCIITable[iPos]
						// is 1-based position iPos+1, and SubStr2 from i+1 is empty when i equals
						// cLength.
						result = XSharp.Core.Functions.Left((string)result, ( i - 1 )) + XSharp.Core.Functions.Chr( (uint)aASCIITable[ iPos + 1 - 1 ]) + XSharp.Core.Functions.SubStr2((string)result,i+1);
					}
					}
				break;
			}
			return result;
		}


		/// <summary>
		/// Both start-up and shut-down hooks return immediately.
		/// </summary>
		public static void InitProcs()
		{
			return ;
		}

		public static void ExitProcs()
		{
			return ;
		}

		/// <summary>
		/// Null until bGetASCIITable first runs; after that it holds the same 256-element array for
		/// every later caller.
		/// </summary>
		internal static XSharp.__Array AsciiTableCache;
	}


	internal static class AsciiTools
	{
		/// <summary>
		/// Returns the cached table of the codes 0 to 255, ordered by comparing their
		/// single-character strings, and builds it on the first call only.
		/// </summary>
		internal static XSharp.__Array bGetASCIITable()
		{
			XSharp.__Array result = default(XSharp.__Array);
			if (Functions.AsciiTableCache ==null)
			{
				Functions.AsciiTableCache = XSharp.RT.Functions.ArrayCreate(256U);
				int iASCII = 0;
				// AEvalA stores each block result back into its element, and the post-increment
				// yields 0, 1, … 255 in turn.
				XSharp.RT.Functions.AEvalA( Functions.AsciiTableCache, new CodeBlock( new Mapper<XSharp.__Usual, XSharp.__Usual>( x => iASCII++),  " {|x| iASCII++}"));
				// Sorting by Chr(x) <= Chr(y) through the runtime string compare puts codes into
				// string-comparison order, which need not be numeric order; the increase and
				// decrease helpers step through this order.
				XSharp.RT.Functions.ASort( Functions.AsciiTableCache,  XSharp.__Usual._NIL,  XSharp.__Usual._NIL,  new XSharp.__Usual(new ComparerCodeblock(new Combiner< XSharp.__Usual,XSharp.__Usual,XSharp.__Usual>( (x, y) => XSharp.RT.Functions.__StringCompare(XSharp.Core.Functions.Chr( (uint)x), XSharp.Core.Functions.Chr( (uint)y))<=0 ),  " {|x,y| Chr(x)<=Chr(y)}" ) ) );
			}
			result = Functions.AsciiTableCache;

			return result;
		}
	}
}

/// <summary>
/// Holds the symbols this module passes to runtime calls by name; FILESPEC is the class name
/// checked in bdbOrderInfo and EVAL is the method name checked in bIsCodeblock.
/// </summary>
internal static class SymbolTable
{
	internal static readonly XSharp.__Symbol _filespec = new XSharp.__Symbol("FILESPEC");
	internal static readonly XSharp.__Symbol _eval = new XSharp.__Symbol("EVAL");
	internal static readonly XSharp.__Symbol ___eval = new XSharp.__Symbol("__EVAL");
	internal static readonly XSharp.__Symbol _synchronize = new XSharp.__Symbol("SYNCHRONIZE");
	internal static readonly XSharp.__Symbol _notifyrelationchange = new XSharp.__Symbol("NOTIFYRELATIONCHANGE");
	internal static readonly XSharp.__Symbol _dataserver = new XSharp.__Symbol("DATASERVER");
	internal static readonly XSharp.__Symbol ___clearchildrelation = new XSharp.__Symbol("__CLEARCHILDRELATION");
	internal static readonly XSharp.__Symbol _dbf = new XSharp.__Symbol("DBF");
	internal static readonly XSharp.__Symbol _delimited = new XSharp.__Symbol("DELIMITED");
	internal static readonly XSharp.__Symbol _double = new XSharp.__Symbol("DOUBLE");
	internal static readonly XSharp.__Symbol _sdf = new XSharp.__Symbol("SDF");
	internal static readonly XSharp.__Symbol _datafield = new XSharp.__Symbol("DATAFIELD");
	internal static readonly XSharp.__Symbol _copystructure = new XSharp.__Symbol("COPYSTRUCTURE");
	internal static readonly XSharp.__Symbol _convertfieldname = new XSharp.__Symbol("CONVERTFIELDNAME");
	internal static readonly XSharp.__Symbol _dbserver = new XSharp.__Symbol("DBSERVER");
	internal static readonly XSharp.__Symbol _none = new XSharp.__Symbol("NONE");
	internal static readonly XSharp.__Symbol _simple = new XSharp.__Symbol("SIMPLE");
	internal static readonly XSharp.__Symbol _bcodeblock = new XSharp.__Symbol("BCODEBLOCK");
	internal static readonly XSharp.__Symbol _createorder = new XSharp.__Symbol("CREATEORDER");
	internal static readonly XSharp.__Symbol _error = new XSharp.__Symbol("ERROR");
	internal static readonly XSharp.__Symbol _unknown = new XSharp.__Symbol("UNKNOWN");
	internal static readonly XSharp.__Symbol _gobottom = new XSharp.__Symbol("GOBOTTOM");
	internal static readonly XSharp.__Symbol _goto = new XSharp.__Symbol("GOTO");
	internal static readonly XSharp.__Symbol _gotop = new XSharp.__Symbol("GOTOP");
	internal static readonly XSharp.__Symbol _locate = new XSharp.__Symbol("LOCATE");
	internal static readonly XSharp.__Symbol _notify = new XSharp.__Symbol("NOTIFY");
	internal static readonly XSharp.__Symbol _orderinfo = new XSharp.__Symbol("ORDERINFO");
	internal static readonly XSharp.__Symbol _orderkeyadd = new XSharp.__Symbol("ORDERKEYADD");
	internal static readonly XSharp.__Symbol _orderkeydel = new XSharp.__Symbol("ORDERKEYDEL");
	internal static readonly XSharp.__Symbol _orderscope = new XSharp.__Symbol("ORDERSCOPE");
	internal static readonly XSharp.__Symbol _recordrestore = new XSharp.__Symbol("RECORDRESTORE");
	internal static readonly XSharp.__Symbol _recordsave = new XSharp.__Symbol("RECORDSAVE");
	internal static readonly XSharp.__Symbol _seek = new XSharp.__Symbol("SEEK");
	internal static readonly XSharp.__Symbol _setfilter = new XSharp.__Symbol("SETFILTER");
	internal static readonly XSharp.__Symbol _skip = new XSharp.__Symbol("SKIP");
	internal static readonly XSharp.__Symbol _update = new XSharp.__Symbol("UPDATE");
	internal static readonly XSharp.__Symbol _create = new XSharp.__Symbol("CREATE");
	internal static readonly XSharp.__Symbol _recordrelease = new XSharp.__Symbol("RECORDRELEASE");
	internal static readonly XSharp.__Symbol _aliassym = new XSharp.__Symbol("ALIASSYM");
	internal static readonly XSharp.__Symbol _rddname = new XSharp.__Symbol("RDDNAME");
	internal static readonly XSharp.__Symbol _indexord = new XSharp.__Symbol("INDEXORD");
	internal static readonly XSharp.__Symbol _orderkeyno = new XSharp.__Symbol("ORDERKEYNO");
	internal static readonly XSharp.__Symbol _barrayserver = new XSharp.__Symbol("BARRAYSERVER");
	internal static readonly XSharp.__Symbol _datasourcenotify = new XSharp.__Symbol("DATASOURCENOTIFY");
	internal static readonly XSharp.__Symbol _bvirtualdatasource = new XSharp.__Symbol("BVIRTUALDATASOURCE");
}



#pragma warning restore 1591
