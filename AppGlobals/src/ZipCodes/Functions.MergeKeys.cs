/*
 * Filters clients, de-duplicates merge rows, thins a table to a sample, builds sort choices and
 * maps client keys to one-letter codes, all over XUseFile tables. XCheckEMailTelFax calls
 * XFindMasterRec to position the server before reading contact fields, and also seeks the global
 * GLOoIVMASTR2 for e-mail. XDupOrNot works on the global LetterWorkFile. XFillMergeSortParams uses
 * XCheckMergeFields to offer only the sorts whose fields exist in USER.MERGE. Most helpers move
 * the record pointer of the server passed in, so callers cannot rely on it staying on the prior
 * record.
 */
using System;
using XSharp;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

namespace ZipCodes
{
    static public partial class Functions
	{
		/// <summary>
		/// Each include flag is checked in turn: e-mail, then fax, then phone. An empty flag skips
		/// its check, "Y" requires a value and "N" forbids one. The first failing check returns
		/// false at once, and a client with no master record fails the e-mail and fax checks.
		/// </summary>
		public static bool XCheckEMailTelFax( uint nClient, string cEMailInclude, string cPhoneInclude, string cFaxInclude, XUseFile oServer ) {
			bool lFound; 
			lFound = true;
			if ( !Empty( cEMailInclude ) ) {
				lFound = XFindMasterRec( nClient, oServer );
				if ( lFound ) {
					// For "Y", an empty e-mail on the server record can still pass if the
					// GLOoIVMASTR2 record for the same client has one.
					if ( __StringEquals( cEMailInclude, "Y" ) ) {
						if ( Empty( oServer.FIELDGET( PersonFields._femail ) ) ) {
							lFound = false;
							if ( (bool) GLOoIVMASTR2.Seek( nClient, false, false ) )
							{
								if ( ! Empty( GLOoIVMASTR2.FIELDGET( PersonFields._femail ) ) ) {
									lFound = true;
								}
							}
						}
					} else if ( __StringEquals( cEMailInclude, "N" ) ) {
						if ( !Empty( oServer.FIELDGET( PersonFields._femail ) ) ) {
							lFound = false;
						} else if ( (bool) GLOoIVMASTR2.Seek( nClient, false, false ) )
						{
							if ( ! Empty( GLOoIVMASTR2.FIELDGET( PersonFields._femail ) ) ) {
								lFound = false;
							}
						}
					}
				}
				if ( !lFound ) {
					return false;
				}
			}
			if ( !Empty( cFaxInclude ) ) {
				lFound = XFindMasterRec( nClient, oServer );
				if ( lFound ) {
					// Only the server record is read for fax. A flag other than "Y" or "N" leaves
					// the result of XFindMasterRec unchanged.
					if ( __StringEquals( cFaxInclude, "Y" ) ) {
						if ( Empty( oServer.FIELDGET( PersonFields.Fax ) ) ) {
							lFound = false;
						}
					} else if ( __StringEquals( cFaxInclude, "N" ) ) {
						if ( ! Empty( oServer.FIELDGET( PersonFields.Fax ) ) ) {
							lFound = false;
						}
					}
				}
				if ( ! lFound ) {
					return false;
				}
			}
			if ( ! Empty( cPhoneInclude ) ) {
				lFound = XFindMasterRec( nClient, oServer );
				if ( lFound ) {
					// Any one nonblank number among the three phones, the cell and the fax makes
					// the joined string non-empty, so a client with only a fax counts as having a
					// phone.
					lFound = ! Empty( oServer.FIELDGET( PersonFields.Phone1 ) + oServer.FIELDGET( PersonFields.Phone2 ) + oServer.FIELDGET( PersonFields.Phone3 ) + oServer.FIELDGET( PersonFields._fcell ) + oServer.FIELDGET( PersonFields.Fax ) );
				}
				// Here lFound is false when the record is missing or has no numbers. Only "Y"
				// rejects this; any other flag, including "N", passes. A record with numbers fails
				// only for "N".
				if ( ! lFound ) {
					if ( __StringEquals( cPhoneInclude, "Y" ) ) {
						return false;
					}
					lFound = true;
				} else {
					if ( __StringEquals( cPhoneInclude, "N" ) ) {
						return false;
					}
				}
			}
			return lFound;
		}
		public static bool XCheckMergeFields( XSharp.__Array aFields, XSharp.__Array aMergeFields ) {
			uint nField, nLen;
			string cMerge = "";
			nLen = ALen( aFields );
			// AScan returns 0 when the name is absent, so one missing field fails the whole list.
			// An empty aFields returns true.
			for ( nField = 1 ; nField <= nLen ; nField += 1 ) {
				cMerge = (string) aFields[(int) nField - 1];
				if ( AScan( aMergeFields, cMerge ) == 0) {
					return false;
				}
			}
			return true;
		}
		public static void XCreateSample( XUseFile oOutput, XSharp.__Symbol sAno, int nSampleSize, XHelpText oFxHelp ) {
			uint nPos;
			string cNickName;
			FileSpec oFileSpec;
			string cOutputName;
			string cIndexName;
			string cFullFileName;
			string cSampleName;
			string cSampleIndex;
			XUseFile oSample;
			uint nSampleRecCnt, nStart;
			int nRecCnt, nCurRec, nRecNo;
			string cTemp = "";
			int nTemp2;
			string cAnoType = "";
			bool lSeekFound;
			cTemp = Space( 7 );
			nTemp2 = 0;
			oFxHelp.Buffer = "Creating sample";
			SetDeleted( false );
			cNickName = Symbol2String( sAno );
			// "C" stays the type when no structure row has the name of sAno, so the field is then
			// read and sought as a string.
			cAnoType = "C";
			XSharp.__Array temp = (XSharp.__Array) oOutput.DBStruct;
			for ( uint i = 1 ; i <= ALen( temp ) ; i += 1 ) {
				if ( temp[(int)i - 1, 0] == cNickName ) {
					cAnoType = (string) temp[(int)i - 1, 1];
					break;
				}
			}
			oFileSpec = (FileSpec) XSharp.__Usual.ToObject( oOutput.FileSpec );
			cOutputName = (string) oFileSpec.FileName;
			cFullFileName = (string) oFileSpec.FullPath;
			nPos = RAt( ".", cFullFileName );
			// Everything up to and including the last dot is kept, so "C:\DATA\OUT.DBF" gives
			// "C:\DATA\OUT.CDX".
			cIndexName = SubStr3( cFullFileName, 1, nPos ) + "CDX";
			nPos = RAt( "\\", cFullFileName );
			// "TEM" is put in front of the file name inside the same folder, so "C:\DATA\OUT.DBF"
			// becomes "C:\DATA\TEMOUT.DBF", and the next lines give "C:\DATA\TEMOUT.CDX".
			cSampleName = SubStr3( cFullFileName, 1, nPos ) + "TEM" + SubStr2( cFullFileName, nPos + 1 );
			nPos = RAt( ".", cSampleName );
			cSampleIndex = SubStr3( cSampleName, 1, nPos ) + "CDX";
			oFxHelp.Buffer = cIndexName;
			// The output gets an index on the sAno field before the copy, and the index is cleared
			// again right after CopyDB.
			oOutput.CreateIndex( cIndexName, cNickName, __Usual._NIL, true );
			oOutput.CopyDB( cSampleName );
			oOutput.ClearIndex( cIndexName );
			oFxHelp.Buffer = "Creating Sample";
			oSample = new XUseFile( cSampleName, __Usual._NIL, false, false, 5, false );
			// Every copied row is marked deleted here. Because SetDeleted(false) was set above,
			// GoTo can still reach them, and Recall brings back only the rows chosen for the
			// sample.
			oSample.DeleteAll();
			nRecCnt = (int) oSample.RecCount;
			// The step is the integer quotient of the record count and the sample size, and the
			// start is half a step. With 1000 records and 100 wanted, the step is 10 and rows 5,
			// 15, … 995 are recalled, which is 100 rows.
			nSampleRecCnt = (uint) Math.Max( 1, nRecCnt / nSampleSize );
			nStart = Math.Max( 1u, nSampleRecCnt / 2 );
			nRecNo = (int) Math.Round( (double) nStart, 0 );
			oSample.GoTo( nRecNo );
			nCurRec = 0;
			// The test uses a strict less-than, so the last record is never picked. The loop also
			// stops once nSampleSize rows are recalled.
			while ( nRecNo < nRecCnt && nCurRec < nSampleSize ) {
				oSample.Recall();
				nCurRec = nCurRec + 1;
				nStart = nStart + nSampleRecCnt;
				nRecNo = (int) Math.Round( (double) nStart, 0 );
				oSample.GoTo( nRecNo );
			}
			// Pack removes the rows that stayed deleted, leaving only the sample, which is then
			// indexed on the same field for the seeks below.
			oSample.Pack();
			oSample.CreateIndex( cSampleIndex, cNickName, __Usual._NIL, false );
			oFxHelp.Buffer = "Clearing";
			oOutput.GoTop();
			// The output is walked one group of equal sAno values at a time. Each group is sought
			// once in the sample, and when it is not found, every row of the group is deleted. The
			// rows are not packed.
			while ( ! (bool) oOutput.EoF ) {
				if ( cAnoType == "C" ) {
					cTemp = (string) oOutput.FIELDGET( sAno );
					lSeekFound = (bool) oSample.Seek( cTemp, false, false );
				} else {
					nTemp2 = (int) oOutput.FIELDGET( sAno );
					lSeekFound = (bool) oSample.Seek( nTemp2, false, false );
				}
				// The first row of a group always matches its own value, so each pass skips at
				// least one row and the walk reaches EoF.
				while ( oOutput.FIELDGET( sAno ) == ( cAnoType == "C" ? (__Usual) cTemp : nTemp2 ) && ! (bool) oOutput.EoF ) {
					if ( !lSeekFound ) {
						oOutput.Delete();
					}
					oOutput.Skip( 1 );
				}
			}
			// The temporary sample table and its index are closed and erased, and SetDeleted(true)
			// hides the deleted output rows again.
			oSample.Close();
			FErase( cSampleName );
			FErase( cSampleIndex );
			SetDeleted( true );
		}
		/// <summary>
		/// Returns true when the row should be added as new. With lNoDup false every row is new.
		/// Otherwise a hit on cSeek in LetterWorkFile updates that row and returns false.
		/// </summary>
		public static bool XDupOrNot( string cSeek, XSharp.__Date dTemDate, __Float nTemAmt, bool lNoDup ) {
			bool lTemp;
			if ( ! lNoDup ) {
				return true;
			} else {
				if ( (bool) LetterWorkFile.Seek( cSeek, false, false ) )
				{
					// The stored date is replaced only by a later one, and only when the table has
					// that field.
					if ( LetterWorkFile.FieldPos( PersonFields._itemdate ) > 0 && dTemDate > CToD( (string) LetterWorkFile.FIELDGET( PersonFields._itemdate ) ) ) {
						LetterWorkFile.FIELDPUT( PersonFields._itemdate, DToC( dTemDate ) );
					}
					// The amount is kept as text, so it is parsed, increased and written back 10
					// wide with 2 decimals.
					if ( nTemAmt != 0 && LetterWorkFile.FieldPos( PersonFields._amount ) > 0 ) {
						LetterWorkFile.FIELDPUT( PersonFields._amount, Str( Val( (string) LetterWorkFile.FIELDGET( PersonFields._amount ) ) + nTemAmt, 10, 2 ) );
					}
					if ( LetterWorkFile.FieldPos( PersonFields.MatchCode ) > 0 ) {
						// A counter is right-aligned in 8 characters, so its first character is
						// blank. A nonblank first character means the field holds something other
						// than a count. In that case the item code is cleared and counting starts
						// at "       2".
						if ( LetterWorkFile.FieldPos( PersonFields._itemcode ) > 0 && ! Empty( SubStr3( (string) LetterWorkFile.FIELDGET( PersonFields.MatchCode ), 1, 1 ) ) ) {
							LetterWorkFile.FIELDPUT( PersonFields._itemcode, Space( 0 ) );
							LetterWorkFile.FIELDPUT( PersonFields.MatchCode, Space( 7 ) + "2" );
						} else {
							// A count of "       2" parses to 2 and is written back as "       3";
							// the next line then makes the description "3 Matches".
							LetterWorkFile.FIELDPUT( PersonFields.MatchCode, Str( Val( (string) LetterWorkFile.FIELDGET( PersonFields.MatchCode ) ) + 1, 8 ) );
						}
						if ( LetterWorkFile.FieldPos( PersonFields.Description ) > 0 ) {
							LetterWorkFile.FIELDPUT( PersonFields.Description, LTrim( (string) LetterWorkFile.FIELDGET( PersonFields.MatchCode ) ) + " Matches" );
						}
					}
					lTemp = false;
				} else {
					lTemp = true;
				}
				return lTemp;
			}
		}
		public static XSharp.__Array XFillMergeSortParams() {
			var aParams = new XSharp.__Array( new __Usual[]{} );
			// Only column 0, the field names of the USER.MERGE structure, is collected for the
			// field checks below.
			var aFields = XFileStructureArray( "USER.MERGE" );
			uint nField;
			uint nLen = ALen( aFields );
			XSharp.__Array aMergeFields;
			aMergeFields =  new XSharp.__Array( new __Usual[]{} );
			for ( nField = 1 ; nField <= nLen ; nField += 1 ) {
				AAdd( aMergeFields, aFields[(int) nField - 1, 0] );
			}
			// "No Sort" is always offered first. Each later pair of label and code is added only
			// when all the fields it lists exist, and the options keep this fixed order.
			AAdd( aParams, new XSharp.__Array( new __Usual[]{"No Sort", "0"} ) );
			if ( XCheckMergeFields( new XSharp.__Array( new __Usual[]{"NAME"} ), aMergeFields ) ) {
				AAdd( aParams, new XSharp.__Array( new __Usual[]{"Alphabetic", "A"} ) );
			}
			if ( XCheckMergeFields( new XSharp.__Array( new __Usual[]{"ZIP", "NAME"} ), aMergeFields ) ) {
				AAdd( aParams, new XSharp.__Array( new __Usual[]{"Zip Code", "Z"} ) );
			}
			// "Postal ADC" needs the same fields as "Zip Code", and "Census Block" needs the same
			// ones as "Census Tract", so each pair appears or is left out together.
			if ( XCheckMergeFields( new XSharp.__Array( new __Usual[]{"ZIP", "NAME"} ), aMergeFields ) ) {
				AAdd( aParams, new XSharp.__Array( new __Usual[]{"Postal ADC", "D"} ) );
			}
			if ( XCheckMergeFields( new XSharp.__Array( new __Usual[]{"STATE", "ZIP", "NAME"} ), aMergeFields ) ) {
				AAdd( aParams, new XSharp.__Array( new __Usual[]{"State", "S"} ) );
			}
			if ( XCheckMergeFields( new XSharp.__Array( new __Usual[]{"STATE", "COUNTY", "NAME"} ), aMergeFields ) ) {
				AAdd( aParams, new XSharp.__Array( new __Usual[]{"State, County", "C"} ) );
			}
			if ( XCheckMergeFields( new XSharp.__Array( new __Usual[]{"STATE", "CITY", "NAME"} ), aMergeFields ) ) {
				AAdd( aParams, new XSharp.__Array( new __Usual[]{"State, City", "Y"} ) );
			}
			if ( XCheckMergeFields( new XSharp.__Array( new __Usual[]{"STATE", "COUNTY", "GEO1", "NAME"} ), aMergeFields ) ) {
				AAdd( aParams, new XSharp.__Array( new __Usual[]{"State, Municipality", "M"} ) );
			}
			if ( XCheckMergeFields( new XSharp.__Array( new __Usual[]{"STATE", "COUNTY", "GEO1", "GEO2", "GEO3", "NAME"} ), aMergeFields ) ) {
				AAdd( aParams, new XSharp.__Array( new __Usual[]{"Precinct", "P"} ) );
			}
			if ( XCheckMergeFields( new XSharp.__Array( new __Usual[]{"STATE", "COUNTY", "GEO3", "NAME"} ), aMergeFields ) ) {
				AAdd( aParams, new XSharp.__Array( new __Usual[]{"Census Tract", "T"} ) );
			}
			if ( XCheckMergeFields( new XSharp.__Array( new __Usual[]{"STATE", "COUNTY", "GEO3", "NAME"} ), aMergeFields ) ) {
				AAdd( aParams, new XSharp.__Array( new __Usual[]{"Census Block", "B"} ) );
			}
			if ( XCheckMergeFields( new XSharp.__Array( new __Usual[]{"LASTNAME", "CITY", "ADDRESS1"} ), aMergeFields ) ) {
				AAdd( aParams, new XSharp.__Array( new __Usual[]{"Household (City)", "HC"} ) );
			}
			if ( XCheckMergeFields( new XSharp.__Array( new __Usual[]{"LASTNAME", "ZIP", "ADDRESS1"} ), aMergeFields ) ) {
				AAdd( aParams, new XSharp.__Array( new __Usual[]{"Household (Zip)", "HZ"} ) );
			}
			return aParams;
		}
		public static XSharp.__Array XFillSortParams() {
			// Offers the full fixed list with no field checks. The codes N, F, E and H appear only
			// here, and the two household sorts appear only in the merge version above.
			return new XSharp.__Array( new __Usual[]{new XSharp.__Array( new __Usual[]{"No Sort", "0"} ), new XSharp.__Array( new __Usual[]{"Alphabetic", "A"} ), new XSharp.__Array( new __Usual[]{"Zip Code", "Z"} ), new XSharp.__Array( new __Usual[]{"Postal ADC", "D"} ), new XSharp.__Array( new __Usual[]{"State", "S"} ), new XSharp.__Array( new __Usual[]{"State, County", "C"} ), new XSharp.__Array( new __Usual[]{"State, City", "Y"} ), new XSharp.__Array( new __Usual[]{"State, Municipality", "M"} ), new XSharp.__Array( new __Usual[]{"Precinct", "P"} ), new XSharp.__Array( new __Usual[]{"Census Tract", "T"} ), new XSharp.__Array( new __Usual[]{"Census Block", "B"} ), new XSharp.__Array( new __Usual[]{"Name (Ignore Company)", "N"} ), new XSharp.__Array( new __Usual[]{"Congressional District", "F"} ), new XSharp.__Array( new __Usual[]{"State Senate District", "E"} ), new XSharp.__Array( new __Usual[]{"House/Assembly District", "H"} )} );
		}
		/// <summary>
		/// If the current record already has nClient, the pointer is not moved and true is
		/// returned. Otherwise the seek runs under the "FILE" order.
		/// </summary>
		public static bool XFindMasterRec( uint nClient, XUseFile oServer ) {
			bool lFound;
			string cOrder = "";
			lFound = true;
			if ( oServer.FIELDGET( PersonFields.ClientNumber ) != nClient ) {
				cOrder = (string) oServer.OrderInfo( 5 );
				if ( cOrder != "FILE" ) {
					oServer.SetOrder( "FILE" );
					lFound = (bool) oServer.Seek( nClient, false, false );
					// The prior order is restored after the seek, but the record pointer stays
					// where the seek left it.
					oServer.SetOrder( cOrder );
				} else {
					lFound = (bool) oServer.Seek( nClient, false, false );
				}
			}
			return lFound;
		}
		/// <summary>
		/// Unlike XFindMasterRec, this seeks in whatever order is active. A miss returns a single
		/// space.
		/// </summary>
		public static string XGetKey(uint nClient, XUseFile oServer) {
			string cKey = "";
			if (oServer.FIELDGET( PersonFields.ClientNumber ) == nClient) {
				cKey = (string) oServer.FIELDGET( PersonFields.ClientKey );
			} else if ((bool) oServer.Seek( nClient, false, false )) {
				cKey = (string) oServer.FIELDGET( PersonFields.ClientKey );
			} else {
				cKey = Space( 1 );
			}
			return cKey;
		}
		public static string XGetMergeKey( XUseFile oServer ) {
			string cMergeKey = "";
			string cOldKey = "";
			cOldKey = (string) oServer.FIELDGET( PersonFields.MergeKey );
			// Instr is true when the stored key occurs within "15", so "1", "5" and "15" all map
			// to "I", as does any other value not matched below.
			if ( Instr( cOldKey, "15" ) ) {
				// OR
				cMergeKey = "I";
			} else if ( __StringEquals( cOldKey, "2" ) ) {
				cMergeKey = "P";
			} else if ( __StringEquals( cOldKey, "4" ) ) {
				cMergeKey = "M";
			} else {
				cMergeKey = "I";
			}
			return cMergeKey;
		}
		public static string XGetOldKey( uint nClient, XUseFile oServer ) {
			string cKey = "";
			bool lFoundFile;
			string cOldKey = "";
			lFoundFile = true;
			if ( oServer.FIELDGET( PersonFields.ClientNumber ) == nClient ) {
				cOldKey = (string) oServer.FIELDGET( PersonFields.ClientKey );
			} else if ( (bool) oServer.Seek( nClient, false, false ) )
			{
				cOldKey = (string) oServer.FIELDGET( PersonFields.ClientKey );
			} else {
				lFoundFile = false;
				cKey = "I";
			}
			if ( lFoundFile ) {
				if ( Instr( cOldKey, "15" ) ) {
					// OR
					cKey = "I";
				} else if ( __StringEquals( cOldKey, "2" ) ) {
					cKey = "P";
				} else if ( __StringEquals( cOldKey, "4" ) ) {
					cKey = "M";
				} else {
					// The parenthesised assignment simply yields "M", so a key other than those
					// above gives "I" for an individual and "M" otherwise. A missing client gives
					// "I".
					cKey = IsIndividual( oServer ) ? "I" : (cKey = "M");
				}
			}
			return cKey;
		}
	}
}
