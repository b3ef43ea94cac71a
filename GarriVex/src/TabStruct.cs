/*
 * Maps the columns of an import file onto a fixed list of target fields, using two bBrowser grids:
 * oDCbFilpac holds the target rows and oDCbImportFields holds the import headers. PostInit builds
 * both grids. It fills aBData through FilpacFields, so it must run before any other method that
 * reads the grids or aIHeader. DefaultFields guesses a target for each import header by name.
 * FillStruct restores a saved mapping from '~'-delimited strings. BlankField, DoRecordMove and the
 * two key commands write or clear a single row. Every mapping is stored in the B2FIELD and
 * B2ELEMENT columns of the target grid's server.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using solreTor.bBrowser;
using ZipCodes;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

	public partial class TabStruct : XSearchTab
	{
		/// <summary>
		/// Import-header grid; its record number becomes the element number written into a matched
		/// target row.
		/// </summary>
		protected solreTor.bBrowser.bBrowser oDCbImportFields;
		/// <summary>
		/// Target-field grid; its server rows follow the order of aBData, and its B2FIELD/B2ELEMENT
		/// columns hold the current mapping.
		/// </summary>
		protected solreTor.bBrowser.bBrowser oDCbFilpac;
		protected XFixedText oDCFxImportName;
		/// <summary>
		/// Column definitions for the target grid, built in PostInit; each entry is name, type
		/// letter, width, decimals and caption.
		/// </summary>
		private __Array aBHeader;
		/// <summary>
		/// Target rows built by FilpacFields; each row has eight values in the same order as the
		/// aBHeader columns.
		/// </summary>
		private __Array aBData;
		/// <summary>
		/// Column definitions for the import grid; FillStruct reuses them when it rebuilds that
		/// grid, so it is null until PostInit runs.
		/// </summary>
		private __Array aIHeader;
		/// <summary>
		/// Initial, empty data for the import grid; exposed and replaceable through IData.
		/// </summary>
		private __Array aIData;

		private __Usual FilpacAccess()
		{
			return new __Usual(oDCbFilpac);
		}

		private __Usual ImportFieldsAccess()
		{
			return new __Usual(oDCbImportFields);
		}

		private __Usual ImportNameAccess()
		{
			return new __Usual(oDCFxImportName);
		}

		public virtual __Usual IData
		{
			get { return aIData; }
			// The setter casts the incoming usual to an array before storing it.
			set { aIData = (__Array)value; }
		}

		private __Usual ImportHeaderAccess()
		{
			// Returns the header array itself rather than the grid, unlike the other accessors
			// here.
			return aIHeader;
		}

		public virtual __Usual bFilpac
		{
			get { return FilpacAccess(); }
		}

		public virtual __Usual bImportFields
		{
			get { return ImportFieldsAccess(); }
		}

		public virtual __Usual FxImportName
		{
			get { return ImportNameAccess(); }
		}

		public virtual __Usual IHeader
		{
			get { return ImportHeaderAccess(); }
		}

		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual BlankField(params __Usual[] args)
		{
			// Only acts when the target browser holds something and is in use, so an unbound grid
			// is left untouched.
			if (!Empty(new __Usual(oDCbFilpac)) && oDCbFilpac.Used)
			{
				// Clears the mapping on the current target row only: an empty import field name
				// and element 0, the same cleared state that FillStruct writes for unmatched rows.
				Send(((VO.Control)oDCbFilpac).Server, "FIELDPUT", FieldSymbols._b2field, Space(0));
				Send(((VO.Control)oDCbFilpac).Server, "FIELDPUT", FieldSymbols._b2element, 0);
			}

			return __Usual._NIL;
		}

		[ClipperCallingConvention(new string[] { "iColumn", "iRow" })]
		public virtual __Usual CheckDragColor(params __Usual[] args)
		{
			bool lRetValue = false;
			__Array aDraggedRecs;
			// Asks for the dragged-record list with an empty array as the default, so the Empty
			// check below also covers the case of no drag in progress.
			aDraggedRecs = (__Array)oDCbFilpac.PropertyGet(new __Usual[] { FieldSymbols._dragrecordlist, new __Array() });
			if (!Empty(aDraggedRecs))
			{
				// True when the server's current record number appears among the dragged records;
				// otherwise the result stays false.
				if (AScan(aDraggedRecs, IVarGet(__Usual.ToObject(((VO.Control)oDCbFilpac).Server), "RECNO")) != 0)
				{
					lRetValue = true;
				}
			}

			return lRetValue;
		}

		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual DefaultFields(params __Usual[] args)
		{
			string cFieldSeek = "";
			string cField = "";
			string cHeader = "";
			string cIVCODE = "";
			int n = 0;
			uint nCount;
			__Array aImpData;

			// Works on a clone of the target server's Data array, so the padding below changes
			// only the search copy and not the grid.
			aImpData = AClone((__Array)IVarGet(__Usual.ToObject(((VO.Control)oDCbFilpac).Server), "Data"));
			for (nCount = 1; nCount <= ALen(aImpData); nCount++)
			{
				// Pads each target field name, the second element of each row, to 13 characters,
				// the BFIELD width. This lets a padded import header match it exactly; for
				// example, "CITY" becomes "CITY" followed by nine spaces.
				aImpData[(int)nCount - 1, 1] = PadR(aImpData[(int)nCount - 1, 1], 13, " ");
			}
			// Walks every import header from the top. For each one it tries a direct name match
			// first, then the table below, and writes any hit into the matching target row.
			Send(((VO.Control)oDCbImportFields).Server, "GoTop");
			while (!(bool)IVarGet(__Usual.ToObject(((VO.Control)oDCbImportFields).Server), "Eof"))
			{
				cHeader = (string)Send(((VO.Control)oDCbImportFields).Server, "FIELDGET", FieldSymbols._bfield);
				// The first attempt is the uppercased header padded to 13, so an import header
				// that is already a target name, such as "Zip", matches the ZIP row directly.
				cFieldSeek = PadR(Upper(cHeader), 13, " ");
				// AScan returns the 1-based position of the first row whose second element equals
				// the padded name, or 0 when there is none.
				nCount = AScan(aImpData, new __Usual(new CodeBlock(new ValueMapper<__Usual, __Usual>(x => ((IIndexer)x)[1] == cFieldSeek), " { |x| x[2] == cFieldSeek }")));
				if (nCount == 0)
				{
					cFieldSeek = Space(0);
					// The fallback table compares the trimmed, uppercased header; the untrimmed
					// cHeader is still kept for writing into B2FIELD.
					cField = Upper(AllTrim(cHeader));
					// Profile-specific names are tried before the general table; a non-empty
					// result from SpecialFields skips the whole chain.
					cFieldSeek = (string)SpecialFields(cField);
					if (Empty(cFieldSeek))
					{
						// Maps known header spellings to target names; the first branch that
						// matches wins, so order matters where lists overlap. The Instr branches
						// are substring tests of the header against a slash-separated list, not
						// matches against single entries. The last branch builds a question name
						// from headers like "Q12: ...", where At(":") is 4, SubStr3(cField, 2, 2)
						// gives "12" and the target becomes "Q12". If no branch matches,
						// cFieldSeek stays empty and nCount stays 0, so the header is skipped.
						if (__StringEquals(cField, "FILE #"))
							cFieldSeek = "FILENUM";
						else if (__StringEquals(cField, "ENTITY TYPE"))
							cFieldSeek = "KEY";
						else if (__StringEquals(cField, "DESCRIPTION - PA"))
							cFieldSeek = "EMPLOYER";
						else if (cField == "DESC" || __StringEquals(cField, "DESCRIPTION"))
							cFieldSeek = "DESC";
						else if (cField == "NAME" || __StringEquals(cField, "LAST NAME FIRST"))
							cFieldSeek = "ENVNAME";
						else if (Instr(cField, "EMPLOYER NAME/COMPANYNAME/CONTRIBUTOR EMPLOYER"))
							cFieldSeek = "EMPLOYER";
						else if (cField == "MEMBERID" || cField == "EMPLID" || cField == "VOTER_ID" || cField == "FSSN" || cField == "EMPLOYEE NUMBER" || cField == "EMPL_ID" || cField == "EE ID" ||
							cField == "PERS.NO." || cField == "SOC SEC NBR" || cField == "VID")
							cFieldSeek = "UNIQUE_ID";
						else if (__StringEquals(cField, "DBREC"))
							cFieldSeek = "DBREC";
						else if (__StringEquals(cField, "HHREC"))
							cFieldSeek = "HHREC";
						else if (__StringEquals(cField, "RNC REG ID"))
							cFieldSeek = "IDINFO";
						else if (__StringEquals(cField, "STATEVOTERID") || __StringEquals(cField, "SOS VOTER ID"))
							cFieldSeek = "STID";
						else if (Instr(cField, "CODE/PURPOSE CODE"))
							cFieldSeek = "ITEMCODE";
						else if (Instr(cField, "NAME PREFIX - PERSONAL DTA/SALUTATION"))
							cFieldSeek = "PREFIX";
						else if (Instr(cField, "LASTNAME/LAST NAME/LAST NAME (CHECK)/LAST NAME/LAST_NAME/PARTICIPANT LAST NAME/LNAME/DONOR LAST NAME"))
							cFieldSeek = "LASTNAME";
						else if (Instr(cField, "FIRSTNAME/FIRST_NAME/FIRST NAME/FRSTNAME/FIRST NAME (CHECK)/FIRST NAME/PARTICIPANT FIRST NAME/FNAME/DONOR FIRST NAME"))
							cFieldSeek = "FIRSTNAME";
						else if (Instr(cField + "/", "MIDDLENAME/MIDNAME/MIDDNAME/MIDDLE NAME/MIDDLE_NAME/MIDDLE INITIAL/"))
							cFieldSeek = "MNAME";
						else if (Instr(cField, "SUFNAME/SUFFIXNAME/NAME SUFFIX"))
							cFieldSeek = "SUFFIX";
						else if (__StringEquals(cField, "NICKNAME"))
							cFieldSeek = "GREETING";
						else if (__StringEquals(cField, "SPOUSENAME"))
							cFieldSeek = "SPOUSE";
						else if (__StringEquals(cField, "CARD ADDRESS"))
							cFieldSeek = "ADDRESS1";
						else if (Instr(cField, "MAILADDR1/ADDRESS 1/STREET  1/LINE_01/ADDRESS LINE 1/PRIMARYADDRESS1/ADDRESS (LINE 1) - PERSONAL DTA/DONOR ADDR1/"))
							cFieldSeek = "ADDRESS1";
						else if (Instr(cField, "MAILADDR2/ADDRESS 2/STREET  2/LINE_02/ADDRESS LINE 2/ADDRESS (LINE 2) - PERSONAL DTA/DONOR ADDR2"))
							cFieldSeek = "ADDRESS2";
						else if (Instr(cField, "MAILCITY/CITY/PRIMARYCITY/CITY - PERSONAL DTA/CITY OF RESIDENCE/ADDRESS3/CITY/DONOR CITY"))
							cFieldSeek = "CITY";
						else if (Instr(cField, "MAILSTATE/STATE/PROVINCE/STATE_CODE/PRIMARYSTATE/STATE - PERSONAL DTA/STATE OF RESIDENCE/DONOR STATE"))
							cFieldSeek = "STATE";
						else if (Instr(cField, "MAILZIP1/POSTAL CODE/ZIP_5/ZIP CODE/PRIMARYZIP/POSTAL/ZIP - PERSONAL DTA/ZIPCODE/DONOR ZIP"))
							cFieldSeek = "ZIP";
						else if (Instr(cField, "MAILZIP4/ZIP_4/PRIMARYZIP4/ZIPPLUS4"))
							cFieldSeek = "ZIP4";
						else if (Instr(cField, "PHONE/PRIMARYPHONE/HOME PHONE/HOMEPHONE/DONOR PHONE") || cField == "TELEPHONE")
						{
							cFieldSeek = "PHONE1";
							// Besides choosing PHONE1, this branch sets the parent window's
							// PhoneDesc: "Primary Phone" for the PRIMARYPHONE header and empty for
							// the other phone headers.
							if (__StringEquals(cField, "PRIMARYPHONE"))
							{
								IVarPut(oParentWD, "PhoneDesc", "Primary Phone");
							}
							else
							{
								IVarPut(oParentWD, "PhoneDesc", "");
							}
						}
						else if (Instr(cField, "WORK PHONE/WORKPHONE1"))
							cFieldSeek = "PHONE2";
						else if (__StringEquals(cField, "WORKEXTENTION1"))
							cFieldSeek = "PH2_EXT";
						else if (Instr(cField, "WORKPHONE2/OTHERPHONE"))
							cFieldSeek = "PHONE3";
						else if (__StringEquals(cField, "WORKEXTENTION2"))
							cFieldSeek = "PH3_EXT";
						else if (Instr(cField, "MOBILEPHONE/CELLULARPHONE"))
							cFieldSeek = "CELL";
						else if (__StringEquals(cField, "BUSINESS_UNIT") || cField == "UNIT" || cField == "EMP NBR" || cField == "LOCATION")
							cFieldSeek = "LOCCODE";
						else if (cField == "DESCR" || cField == "DIVISION")
							cFieldSeek = "LOCDESC";
						else if (__StringEquals(cField, "ORGANIZATION NAM"))
							cFieldSeek = "COMPANY";
						else if (Instr(cField, "EMPLOYER NAME/DESCRIPTION - PAY GROUP INFO/COMPANYNAME/CONTRIBUTOR EMPLOYER/DONOR EMPLOYER"))
							cFieldSeek = "EMPLOYER";
						else if (__StringEquals(cField, "WORKTITLE/POSITION"))
							cFieldSeek = "TITLE";
						else if (Instr(cField, "OCCU_CODE/OCC_CODE"))
							cFieldSeek = "OCCU_CODE";
						else if (Instr(cField, "OCCUPATION/DESCR_1/JOB TITLE/JOB/POSITION/CONTRIBUTOR OCCUPATION/DONOR OCCUPATION"))
							cFieldSeek = "OCCUPATION";
						else if (__StringEquals(cField, "WAGE TYPE LONG"))
							cFieldSeek = "DESC";
						else if (cField == "DEDUCTION")
							cFieldSeek = "DESC";
						else if (cField == "PURPOSE DESCRIPT")
							cFieldSeek = "DESC";
						else if (cField == "FORM TYPE")
							cFieldSeek = "RPTFORM";
						else if (Instr(cField, "PARTY/PARTYCODE/CALCULATEDPARTY"))
						{
							cFieldSeek = "PARTY";
							// For this header only, the code table behind GLOoIVCODES0 is checked
							// and filled before the mapping is used.
							if (__StringEquals(cField, "CALCULATEDPARTY"))
							{
								// Saves the table's current order name so it can be put back after
								// the lookups, which need the CODE order.
								cIVCODE = (string)GLOoIVCODES0.OrderInfo(5);
								if (cIVCODE != "CODE")
								{
									GLOoIVCODES0.SetOrder("CODE");
								}
								// When the check for the first code returns false, the remaining
								// codes are run through the same call and the table is committed
								// once at the end.
								if (!WindowCommands.Functions.XPartyCodeCheck("1 ", "Strong Republican", GLOoIVCODES0))
								{
									WindowCommands.Functions.XPartyCodeCheck("2 ", "Mostly Republican", GLOoIVCODES0);
									WindowCommands.Functions.XPartyCodeCheck("3 ", "Independent", GLOoIVCODES0);
									WindowCommands.Functions.XPartyCodeCheck("4 ", "Mostly Democrat", GLOoIVCODES0);
									WindowCommands.Functions.XPartyCodeCheck("5 ", "Strong Democrat", GLOoIVCODES0);
									WindowCommands.Functions.XPartyCodeCheck("6 ", "No Response", GLOoIVCODES0);
									WindowCommands.Functions.XPartyCodeCheck("7 ", "Lean Republican", GLOoIVCODES0);
									WindowCommands.Functions.XPartyCodeCheck("8 ", "Lean Democrat", GLOoIVCODES0);
									GLOoIVCODES0.Commit();
								}
								// Puts back the saved order, but only if it had been changed
								// above.
								if (cIVCODE != "CODE")
								{
									GLOoIVCODES0.SetOrder(cIVCODE);
								}
							}
						}
						else if (__StringEquals(cField, "COUNTY") || __StringEquals(cField, "COUNTYNUMBER") || __StringEquals(cField, "COUNTY NUMBER"))
							cFieldSeek = "CNTY_CODE";
						else if (Instr(cField, "COUNTYNAME/COUNTY OF RESIDENCE"))
							cFieldSeek = "CNTY_NAME";
						else if (__StringEquals(cField, "CENCUS_COU"))
							cFieldSeek = "FIPS";
						else if (Instr(cField, "RNCID"))
							cFieldSeek = "RNC_ID";
						else if (Instr(cField, "EMAIL/EMAIL ADDRESS/E-MAIL/DONOR EMAIL"))
							cFieldSeek = "EMAIL1";
						else if (Instr(cField, "FEDERAL_LE/CDNAME/CONGRESSIONAL"))
							cFieldSeek = "CONGRESS";
						else if (Instr(cField, "STATE_SENATE/SDNAME"))
							cFieldSeek = "SENATE";
						else if (Instr(cField, "STATE_LEGI/LDNAME/HD/STATE HOUSE"))
							cFieldSeek = "HOUSE";
						else if (__StringEquals(cField, "COUNTRY_NA"))
							cFieldSeek = "COUNTRY";
						else if (__StringEquals(cField, "DON_TYPE"))
							cFieldSeek = "MONETARY";
						else if (__StringEquals(cField, "MUNTWP"))
							cFieldSeek = "GEO1";
						else if (cField == "WARD")
							cFieldSeek = "GEO2";
						else if (cField == "PRECINCT" || cField == "PCT" || cField == "PRECINCTNUMBER")
							cFieldSeek = "GEO3";
						else if (cField == "CENSUSBLOCK")
							cFieldSeek = "TRACT";
						else if (cField == "DATE")
							cFieldSeek = "ITEMDATE";
						else if (Instr(cField, "PAY DATE/DON_DATE/PAY PERIOD END DATE - CHECKVIEW DTA/CONTRIBUTIONDATE/PMT DATE,PERIOD CONTROL DATE,DONATION DATE/DATED/DONATIONDATE," +
								"TO_CHAR(B.CHECK_DT,'YYYY-MM-DD')"))
							cFieldSeek = "ITEMDATE";
						else if (Instr(cField, "CURRENT AMOUNT/DED_CUR/PAC,GROSS AMOUNT"))
							cFieldSeek = "AMOUNT";
						else if (__StringEquals(cField, "CURRENT AMOUNT ("))
							cFieldSeek = "AMOUNT";
						else if (__StringEquals(cField, "CHECK_NUM") || __StringEquals(cField, "CHECK NUMBER"))
							cFieldSeek = "CHECKNUM";
						else if (__StringEquals(cField, "FEE AMOUNT") || cField == "FEE")
							cFieldSeek = "FEE_AMT";
						else if (Instr(cField, "MAILCODE/DEDCD/CODE") || cField == "WT")
							cFieldSeek = "ITEMCODE";
						else if (__StringEquals(cField, "DEDUCTION/BENEFI"))
							cFieldSeek = "ITEMCODE";
						else if (__StringEquals(cField, "PRIMARYHOUSENUMBER"))
							cFieldSeek = "HOUSENUM";
						else if (__StringEquals(cField, "PRIMARYHOUSEHALF"))
							cFieldSeek = "HSUFFIX";
						else if (__StringEquals(cField, "PRIMARYSTREETPRE"))
							cFieldSeek = "PRE_DIR";
						else if (__StringEquals(cField, "PRIMARYSTREETNAME"))
							cFieldSeek = "STR_NAME";
						else if (__StringEquals(cField, "PRIMARYSTREETTYPE"))
							cFieldSeek = "STR_TYPE";
						else if (__StringEquals(cField, "PRIMARYSTREETPOST"))
							cFieldSeek = "POST_DIR";
						else if (__StringEquals(cField, "PRIMARYUNITNUMBER"))
							cFieldSeek = "UNITNUM";
						else if (__StringEquals(cField, "PRIMARYUNIT"))
							cFieldSeek = "UNIT";
						else if (__StringEquals(cField, "SECONDARYADDRESS1") || __StringEquals(cField, "WORK ADDRESS1") || __StringEquals(cField, "EMPLOYER ADDR1") || __StringEquals(cField, "EMPLOYER ADDRESS"))
							cFieldSeek = "SECADDR1";
						else if (__StringEquals(cField, "SECONDARYADDRESS2") || __StringEquals(cField, "WORK ADDRESS2") || __StringEquals(cField, "EMPLOYER ADDR2"))
							cFieldSeek = "SECADDR2";
						else if (__StringEquals(cField, "SECONDARYCITY") || __StringEquals(cField, "WORK CITY") || __StringEquals(cField, "EMPLOYER CITY"))
							cFieldSeek = "SECCITY";
						else if (__StringEquals(cField, "SECONDARYSTATE") || __StringEquals(cField, "WORKST") || __StringEquals(cField, "EMPLOYER STATE"))
							cFieldSeek = "SECSTATE";
						else if (__StringEquals(cField, "SECONDARYZIP4"))
							cFieldSeek = "SECZIP4";
						else if (__StringEquals(cField, "SECONDARYZIP") || __StringEquals(cField, "WORK ZIP") || __StringEquals(cField, "EMPLOYER ZIP"))
							cFieldSeek = "SECZIP";
						else if (__StringEquals(cField, "SECONDARYUNITNUMBER"))
							cFieldSeek = "SECUNITNUM";
						else if (__StringEquals(cField, "SECONDARYUNIT"))
							cFieldSeek = "SECUNIT";
						else if (__StringEquals(cField, "REGISTRATIONDATE"))
							cFieldSeek = "REGDATE";
						else if (__StringEquals(cField, "GENERALFREQUENCY"))
							cFieldSeek = "GEN";
						else if (__StringEquals(cField, "PRIMARYFREQUENCY"))
							cFieldSeek = "PRI";
						else if (__StringEquals(cField, "OVERALLFREQUENCY"))
							cFieldSeek = "OVF";
						else if (__StringEquals(cField, "GENERALABSENTEESTATUS"))
							cFieldSeek = "GAB";
						else if (__StringEquals(cField, "PRIMARYABSENTEESTATUS"))
							cFieldSeek = "PAB";
						else if (__StringEquals(cField, "MOVED"))
							cFieldSeek = "MOV";
						else if (__StringEquals(cField, "STATEETHNICITY"))
							cFieldSeek = "ETH";
						else if (__StringEquals(cField, "Q") && Instr(":", SubStr3(cField, 3, 2)))
							cFieldSeek = "Q" + LTrim(SubStr3(cField, 2, At(":", cField) - 2));
					}
					// A target name from SpecialFields or the table is padded to 13 and searched
					// for just like the direct match. A name that has no row in aBData leaves
					// nCount at 0.
					if (!Empty(cFieldSeek))
					{
						cFieldSeek = PadR(cFieldSeek, 13, " ");
						nCount = AScan(aImpData, new __Usual(new CodeBlock(new ValueMapper<__Usual, __Usual>(x => ((IIndexer)x)[1] == cFieldSeek), " { |x| x[2] == cFieldSeek }")));
						// Wrapping the header and the list in commas makes this a whole-name test:
						// ",PRIMARYCITY," is found, while ",CITY," is not, even though "CITY"
						// occurs inside "PRIMARYCITY".
						if (Instr("," + cField + ",", ",CDNAME,SDNAME,LDNAME,STATEVOTERID,PRIMARYADDRESS1,PRIMARYCITY,PRIMARYSTATE,PRIMARYZIP,"))
						{
							// For these headers, the UpdateOnlyCBX checkbox on the parent window's
							// TabParams is ticked. It is only ever set here, never cleared.
							IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "TabParams")), "UpdateOnlyCBX")), "Checked", true);
						}
					}
				}
				if (nCount != 0)
				{
					// The position found in the cloned Data array is used directly as the record
					// number of the target server.
					Send(((VO.Control)oDCbFilpac).Server, "GoTo", nCount);
					Send(((VO.Control)oDCbFilpac).Server, "FIELDPUT", FieldSymbols._b2field, cHeader);
					// The element number is the import header's record number; for example, the
					// third import header stores element 3. If a later header maps to the same
					// target row, it overwrites the earlier mapping, but both are still counted in
					// n.
					Send(((VO.Control)oDCbFilpac).Server, "FIELDPUT", FieldSymbols._b2element, IVarGet(__Usual.ToObject(((VO.Control)oDCbImportFields).Server), "RECNO"));
					n = n + 1;
				}
				Send(((VO.Control)oDCbImportFields).Server, "Skip", 1);
			}

			// Returns the number of import headers that were written into a target row.
			return n;
		}

		[ClipperCallingConvention(new string[] { "oDest", "cField", "nElement" })]
		public virtual __Usual DoRecordMove(params __Usual[] args)
		{
			int nArgs = args != null ? args.Length : 0;
			__Usual oDest = nArgs >= 1 ? args[0] : __Usual._NIL;
			__Usual cField = nArgs >= 2 ? args[1] : __Usual._NIL;
			__Usual nElement = nArgs >= 3 ? args[2] : __Usual._NIL;
			bool lRetValue = true;

			// Writes the import field name and element number into whatever server oDest is, at
			// its current record, and always reports true.
			Send(oDest, "FIELDPUT", FieldSymbols._b2field, cField);
			Send(oDest, "FIELDPUT", FieldSymbols._b2element, nElement);

			return lRetValue;
		}

		[ClipperCallingConvention(new string[] { "cStruct", "cImport" })]
		public virtual __Usual FillStruct(params __Usual[] args)
		{
			int nArgs = args != null ? args.Length : 0;
			__Usual cStruct = nArgs >= 1 ? args[0] : __Usual._NIL;
			__Usual cImport = nArgs >= 2 ? args[1] : __Usual._NIL;
			__Array anAvailable;
			__Array aImpData;
			string cFieldName = "";
			int i;
			uint nCount;

			// The saved structure string is split on '~'. Each piece is then turned into an array
			// by XComma2Array: its first item is compared with the target field name, and its
			// second and third items supply the import field and the element number.
			aImpData = ZipCodes.Functions.XDelim2Array((string)cStruct, Asc("~"));
			anAvailable = new __Array();
			for (nCount = 1; nCount <= ALen(aImpData); nCount++)
			{
				AAdd(anAvailable, ZipCodes.Functions.XComma2Array((string)aImpData[(int)nCount - 1], false, 0));
			}
			// Remembers the current record so that the full pass below can return the grid to it
			// at the end.
			i = (int)IVarGet(__Usual.ToObject(((VO.Control)oDCbFilpac).Server), "RecNo");
			Send(((VO.Control)oDCbFilpac).Server, "GoTop");
			while (!(bool)IVarGet(__Usual.ToObject(((VO.Control)oDCbFilpac).Server), "Eof"))
			{
				cFieldName = AllTrim((string)Send(((VO.Control)oDCbFilpac).Server, "FIELDGET", FieldSymbols._bfield));
				// With an empty structure string no lookup is made, so every target row is
				// cleared.
				if (!Empty(cStruct))
				{
					// Compares the trimmed target field name with the first item of each saved
					// entry; the first equal entry wins.
					nCount = AScan(anAvailable, new __Usual(new CodeBlock(new ValueMapper<__Usual, __Usual>(x => ((IIndexer)x)[0] == cFieldName), " { |x| x[1] == cFieldName }")));
				}
				else
				{
					nCount = 0;
				}
				if (nCount != 0)
				{
					Send(((VO.Control)oDCbFilpac).Server, "FIELDPUT", FieldSymbols._b2field, anAvailable[(int)nCount - 1, 1]);
					// The element arrives as text and is converted with Val before it is stored in
					// the numeric B2ELEMENT column.
					Send(((VO.Control)oDCbFilpac).Server, "FIELDPUT", FieldSymbols._b2element, Val((string)anAvailable[(int)nCount - 1, 2]));
				}
				else
				{
					// Rows with no saved entry are reset to an empty field and element 0, so no
					// earlier mapping survives a FillStruct call.
					Send(((VO.Control)oDCbFilpac).Server, "FIELDPUT", FieldSymbols._b2field, Space(0));
					Send(((VO.Control)oDCbFilpac).Server, "FIELDPUT", FieldSymbols._b2element, 0);
				}
				Send(((VO.Control)oDCbFilpac).Server, "Skip", 1);
			}
			Send(((VO.Control)oDCbFilpac).Server, "GoTo", i);
			// The second string rebuilds the import-header grid in the same way, using the
			// aIHeader columns set up in PostInit.
			aImpData = ZipCodes.Functions.XDelim2Array((string)cImport, Asc("~"));
			anAvailable = new __Array();
			for (nCount = 1; nCount <= ALen(aImpData); nCount++)
			{
				AAdd(anAvailable, ZipCodes.Functions.XComma2Array((string)aImpData[(int)nCount - 1], false, 0));
			}
			ZipCodes.Functions.XBuildGrid(oDCbImportFields, aIHeader, anAvailable);
			// The import grid is shown only when the saved import list has at least one entry, and
			// hidden otherwise.
			if (ALen(anAvailable) != 0)
			{
				oDCbImportFields.Show();
			}
			else
			{
				oDCbImportFields.Hide();
			}
			return true;
		}

		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual FilpacFields(params __Usual[] args)
		{
			uint nPot;
			__Symbol symFieldName;
			string cField = "";
			string cHeader = "";

			// Rebuilds the target list from scratch on every call. Each row holds: include flag,
			// field name, length, vote-history/poll number, symbol field, import field (blank),
			// import element (0) and description.
			aBData = new __Array();
			AAdd(aBData, new __Array(new __Usual[] { false, "UNIQUE_ID", 11, 0, FieldSymbols._fssn, Space(0), 0, "Unique database ID, i.e. " + GLOcSSNLABEL }));
			AAdd(aBData, new __Array(new __Usual[] { false, "FILENUM", 7, 0, 0, Space(0), 0, "File Number or Vendor Code; use for exact match with Filpac File Number" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "KEY", 1, 0, 0, Space(0), 0, "(I)ndividual, (P)AC/Company or (M) for Vendor.  Assumed (I)ndividual if empty." }));
			AAdd(aBData, new __Array(new __Usual[] { false, "PREFIX", 20, 0, FieldSymbols._fpref, Space(0), 0, "Mr.\",\"Mrs.\",\"Dr.\", etc." }));
			AAdd(aBData, new __Array(new __Usual[] { false, "FIRSTNAME", 30, 0, FieldSymbols._ffirst, Space(0), 0, "First Name" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "MNAME", 20, 0, FieldSymbols._fmiddle, Space(0), 0, "Middle Name" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "LASTNAME", 20, 0, FieldSymbols._flast, Space(0), 0, "Last Name" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "SUFFIX", 10, 0, FieldSymbols._fsuff, Space(0), 0, "\"Jr.\",\"Sr.\",\"III\",\"MD\" " }));
			AAdd(aBData, new __Array(new __Usual[] { false, "ENVNAME", 50, 0, 0, Space(0), 0, "Combines fields 3 through 7  (ignored by the import program)" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "TITLE", 30, 0, FieldSymbols._ftitle, Space(0), 0, "Position or PAC/Company file Title" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "GREETING", 46, 0, FieldSymbols._fgreeting, Space(0), 0, "Personal greeting or salutation" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "COMPANY", 70, 0, FieldSymbols._fempl, Space(0), 0, "Company or Organization" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "ADDRESS1", 40, 0, FieldSymbols._faddr1, Space(0), 0, "First Address Line" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "ADDRESS2", 34, 0, FieldSymbols._faddr2, Space(0), 0, "Second Address Line (if any)" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "CITY", 22, 0, FieldSymbols._fcity, Space(0), 0, "City" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "STATE", 2, 0, FieldSymbols._fstate, Space(0), 0, "State" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "ZIP", 10, 0, FieldSymbols._fzip, Space(0), 0, "Zip Code in 99999-9999 format" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "ZIP4", 4, 0, FieldSymbols._fzip4, Space(0), 0, "Zip+4" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "AMOUNT", 12, 0, 0, Space(0), 0, "999999999.99 format" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "TYPE", 2, 0, 0, Space(0), 0, "** see below" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "ITEMCODE", 10, 0, 0, Space(0), 0, "Donor, Worker, Occupation, Contact or List Code, depending on TYPE  (see below)" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "DESC", 60, 0, 0, Space(0), 0, "Code Description" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "ITEMDATE", 10, 0, 0, Space(0), 0, "Code Date: MM/DD/YYYY format" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "RPTFORM", 5, 0, 0, Space(0), 0, "Form, Schedule, Line Number" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "EMPLOYER", 40, 0, FieldSymbols._fempl, Space(0), 0, "Employer (Individuals only)" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "OCCU_CODE", 30, 0, FieldSymbols._focc, Space(0), 0, "Occupation Code (Industry Code for Orgs.)" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "OCCUPATION", 30, 0, FieldSymbols._foccu, Space(0), 0, "Occupation (Industry for Orgs.)" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "PHONE1", 13, 0, FieldSymbols._ft1, Space(0), 0, "Home or Primary phone number" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "PHONE2", 13, 0, FieldSymbols._ft2, Space(0), 0, "Work phone" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "PHONE3", 13, 0, FieldSymbols._ft3, Space(0), 0, "Other phone" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "CELL", 13, 0, FieldSymbols._fcell, Space(0), 0, "Mobile" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "FAX", 13, 0, FieldSymbols._ffax, Space(0), 0, "Fax" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "EMAIL1", 60, 0, FieldSymbols._femail, Space(0), 0, "EMail address" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "CNTY_CODE", 3, 0, FieldSymbols._fcounty, Space(0), 0, "County Code" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "CNTY_NAME", 3, 0, FieldSymbols._fcounty, Space(0), 0, "County Name" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "FIPS", 5, 0, 0, Space(0), 0, "County FIPS" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "GEO1", 20, 0, FieldSymbols._fmuntwp, Space(0), 0, "Municipality" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "GEO2", 2, 0, FieldSymbols._fward, Space(0), 0, "Ward" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "GEO3", 15, 0, FieldSymbols._fpct, Space(0), 0, "Precinct" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "TRACT", 11, 0, FieldSymbols._ftract, Space(0), 0, "State, FIPS, Census Tract: 00111999999" }));
			// The five user-defined rows take their length from the fourth column of GLOaPUDEF and
			// their description from its first column, falling back to "USER-DEFINED n" when that
			// is empty.
			AAdd(aBData, new __Array(new __Usual[] { false, "UDEF1", GLOaPUDEF[0, 3], 0, FieldSymbols._fudef1, Space(0), 0, !Empty(GLOaPUDEF[0, 0]) ? GLOaPUDEF[0, 0] : (__Usual)"USER-DEFINED 1" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "UDEF2", GLOaPUDEF[1, 3], 0, FieldSymbols._fudef2, Space(0), 0, !Empty(GLOaPUDEF[1, 0]) ? GLOaPUDEF[1, 0] : (__Usual)"USER-DEFINED 2" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "UDEF3", GLOaPUDEF[2, 3], 0, FieldSymbols._fudef3, Space(0), 0, !Empty(GLOaPUDEF[2, 0]) ? GLOaPUDEF[2, 0] : (__Usual)"USER-DEFINED 3" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "UDEF4", GLOaPUDEF[3, 3], 0, FieldSymbols._fudef4, Space(0), 0, !Empty(GLOaPUDEF[3, 0]) ? GLOaPUDEF[3, 0] : (__Usual)"USER-DEFINED 4" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "UDEF5", GLOaPUDEF[4, 3], 0, FieldSymbols._fudef5, Space(0), 0, !Empty(GLOaPUDEF[4, 0]) ? GLOaPUDEF[4, 0] : (__Usual)"USER-DEFINED 5" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "UTIL", 8, 0, 0, Space(0), 0, "Related Person in most cases" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "POS", 1, 0, 0, Space(0), 0, "1 for Primary, 2 for Secondary" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "HWM", 1, 0, 0, Space(0), 0, "Home, Work, or Mail" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "DP", 2, 0, FieldSymbols._fdp, Space(0), 0, "Delivery Point" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "CHKDIGIT", 1, 0, FieldSymbols._fchkdgt, Space(0), 0, "Delivery Point Checkdigit" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "CRRT", 4, 0, FieldSymbols._fcrrt, Space(0), 0, "Carrier Route" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "NIXIE", 5, 0, FieldSymbols._fmail, Space(0), 0, "Nixie Code" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "CLIENTID", 12, 0, 0, Space(0), 0, "Voter Vault ID (ClientID)" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "IDINFO", 36, 0, 0, Space(0), 0, "DataCenter ID" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "STID", 12, 0, 0, Space(0), 0, "State Voter ID" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "HHRECID", 10, 0, 0, Space(0), 0, "Voter Vault ID (HHRecID)" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "EMAIL2", 60, 0, FieldSymbols._femail, Space(0), 0, "second email address" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "GENDER", 1, 0, FieldSymbols._fsex, Space(0), 0, "Gender" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "DOB", 8, 0, FieldSymbols._fdob, Space(0), 0, "YYYYMMDD format" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "SPOUSE", 25, 0, FieldSymbols._fspouse, Space(0), 0, "Spouse" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "PARTY", 2, 0, FieldSymbols._fparty, Space(0), 0, "Political Affil." }));
			AAdd(aBData, new __Array(new __Usual[] { false, "CONGRESS", 2, 0, FieldSymbols._fcong, Space(0), 0, "Congressional Dist." }));
			AAdd(aBData, new __Array(new __Usual[] { false, "SENATE", 2, 0, FieldSymbols._fsenate, Space(0), 0, "State Senate Dist." }));
			AAdd(aBData, new __Array(new __Usual[] { false, "HOUSE", 3, 0, FieldSymbols._fhouse, Space(0), 0, "House/Assembly Dist." }));
			AAdd(aBData, new __Array(new __Usual[] { false, "PH1_DESC", 15, 0, FieldSymbols._ft1desc, Space(0), 0, "Phone 1 Description" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "PH1_EXT", 6, 0, FieldSymbols._ft1ext, Space(0), 0, "Phone 1 Extension" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "PH2_DESC", 15, 0, FieldSymbols._ft2desc, Space(0), 0, "Phone 2 Description" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "PH2_EXT", 6, 0, FieldSymbols._ft2ext, Space(0), 0, "Phone 2 Extension" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "PH3_DESC", 15, 0, FieldSymbols._ft3desc, Space(0), 0, "Phone 3 Description" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "PH3_EXT", 6, 0, FieldSymbols._ft3ext, Space(0), 0, "Phone 3 Extension" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "COUNTRY", 20, 0, 0, Space(0), 0, "Country" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "MONETARY", 1, 0, 0, Space(0), 0, "$=Cash C=Check +=Credit -=Debit W=Wire O=Online P=PayPal V=Charge Card" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "CHECKNUM", 8, 0, 0, Space(0), 0, "Check Number" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "FEE_AMT", 12, 0, 0, Space(0), 0, "Fee Amount 999999999.99 format" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "LOCCODE", 10, 0, 0, Space(0), 0, "Location Code" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "LOCDESC", 40, 0, 0, Space(0), 0, "Location Description" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "PH3_EXT", 6, 0, FieldSymbols._ft3ext, Space(0), 0, "Phone 3 Extension" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "HOUSENUM", 6, 0, FieldSymbols._fhousenum, Space(0), 0, "House Number" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "HSUFFIX", 3, 0, FieldSymbols._fhsuffix, Space(0), 0, "House Number Suffix" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "PRE_DIR", 2, 0, FieldSymbols._fstrdir, Space(0), 0, "Pre-Direction" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "STR_NAME", 28, 0, FieldSymbols._fstreet, Space(0), 0, "Street Name" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "STR_TYPE", 4, 0, FieldSymbols._fstrtype, Space(0), 0, "Street Type" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "POST_DIR", 6, 0, FieldSymbols._fstrpost, Space(0), 0, "Post-Direction" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "UNIT", 16, 0, 0, Space(0), 0, "Unit Designation" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "UNITNUM", 10, 0, 0, Space(0), 0, "Unit Number" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "REGDATE", 10, 0, FieldSymbols._fregdate, Space(0), 0, "Registration Date" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "SECADDR1", 40, 0, 0, Space(0), 0, "Secondary Address Line 1" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "SECADDR2", 34, 0, 0, Space(0), 0, "Secondary Address Line 2 (if any)" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "SECCITY", 22, 0, 0, Space(0), 0, "Secondary City" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "SECSTATE", 2, 0, 0, Space(0), 0, "Secondary State" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "SECZIP", 10, 0, 0, Space(0), 0, "Secondary Zip Code in 99999-9999 format" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "SECZIP4", 4, 0, 0, Space(0), 0, "Secondary Zip+4" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "SECUNIT", 16, 0, 0, Space(0), 0, "Secondary Unit Designation" }));
			AAdd(aBData, new __Array(new __Usual[] { false, "SECUNITNUM", 10, 0, 0, Space(0), 0, "Secondary Unit Number" }));
			// Adds up to 24 vote-history rows from the settings fields DFE1 to DFE24. Str2(nPot,
			// 2) gives " 1" for 1, and the LTrim produces the name "DFE1".
			for (nPot = 1; nPot <= 24; nPot++)
			{
				symFieldName = String2Symbol("DFE" + LTrim(Str2(nPot, 2)));
				if (!Empty(GLOoIVSETSYS.FIELDGET(symFieldName)))
				{
					// Characters 1 to 5 of the setting are the field code, and the rest from
					// position 6 is its header text.
					cField = RTrim(SubStr3((string)GLOoIVSETSYS.FIELDGET(symFieldName), 1, 5));
					cHeader = RTrim(SubStr2((string)GLOoIVSETSYS.FIELDGET(symFieldName), 6));
					// A blank code is taken from the first five uppercased characters of the
					// header, and a blank header copies the code, so each added row has both.
					if (Empty(cField))
					{
						cField = RTrim(Upper(SubStr3(cHeader, 1, 5)));
					}
					else if (Empty(cHeader))
					{
						cHeader = cField;
					}
					// Vote-history rows are one character long and carry their 1 to 24 index in
					// the poll column.
					AAdd(aBData, new __Array(new __Usual[] { false, cField, 1, nPot, FieldSymbols._fvotes, Space(0), 0, cHeader }));
				}
			}
			// The poll rows are built the same way from DPQ1 to DPQ24, but numbered 25 to 48 so
			// they do not collide with the vote-history numbers.
			for (nPot = 1; nPot <= 24; nPot++)
			{
				symFieldName = String2Symbol("DPQ" + LTrim(Str2(nPot, 2)));
				if (!Empty(GLOoIVSETSYS.FIELDGET(symFieldName)))
				{
					cField = RTrim(SubStr3((string)GLOoIVSETSYS.FIELDGET(symFieldName), 1, 5));
					cHeader = RTrim(SubStr2((string)GLOoIVSETSYS.FIELDGET(symFieldName), 6));
					if (Empty(cField))
					{
						cField = RTrim(Upper(SubStr3(cHeader, 1, 5)));
					}
					else if (Empty(cHeader))
					{
						cHeader = cField;
					}
					AAdd(aBData, new __Array(new __Usual[] { false, cField, 1, nPot + 24, FieldSymbols._fpoll, Space(0), 0, cHeader }));
				}
			}
			// The notepad row is always added last, after any vote-history and poll rows.
			AAdd(aBData, new __Array(new __Usual[] { false, "NOTES", 240, 0, FieldSymbols._npad, Space(0), 0, "Notepad Entries" }));

			return __Usual._NIL;
		}

		[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
		public override __Usual PostInit(params __Usual[] args)
		{
			int lOop;
			bDataColumn oColumn;
			bKeyCommand oHotKey;

			// Defines the eight columns of the target grid, in the same order as the values in
			// each aBData row.
			aBHeader = new __Array();
			AAdd(aBHeader, new __Array(new __Usual[] { "BINCLUDE", "L", 1, 0, "Include" }));
			AAdd(aBHeader, new __Array(new __Usual[] { "BFIELD", "C", 13, 0, "Filpac Field" }));
			AAdd(aBHeader, new __Array(new __Usual[] { "BLENGTH", "N", 3, 0, "Length" }));
			AAdd(aBHeader, new __Array(new __Usual[] { "BVPOLL", "N", 3, 0, "Vote Hist" }));
			AAdd(aBHeader, new __Array(new __Usual[] { "BSYMFLD", "N", 3, 0, "Sym Field" }));
			AAdd(aBHeader, new __Array(new __Usual[] { "B2FIELD", "C", 25, 0, "Import Field" }));
			AAdd(aBHeader, new __Array(new __Usual[] { "B2ELEMENT", "N", 3, 0, "Import Element" }));
			AAdd(aBHeader, new __Array(new __Usual[] { "BCOMMENT", "C", 80, 0, "Description" }));
			// Must fill aBData before XBuildGrid is called, since the grid is built from that
			// array.
			FilpacFields();
			ZipCodes.Functions.XBuildGrid(oDCbFilpac, aBHeader, aBData);
			oDCbFilpac.DragDropMode = 3;
			oDCbFilpac.OwnerAlignment = 12672;
			oDCbFilpac.Title = "Matched Fields";
			oDCbFilpac.TitleView.Foreground = new Color(4);
			oDCbFilpac.TitleView.Options = 4;
			// Of the eight defined columns, only BFIELD and B2FIELD stay visible; the others
			// remain in the data for the mapping logic.
			oDCbFilpac.RemoveColumn("BINCLUDE", false);
			oDCbFilpac.RemoveColumn("BVPOLL", false);
			oDCbFilpac.RemoveColumn("BLENGTH", false);
			oDCbFilpac.RemoveColumn("BSPECIAL", false);
			oDCbFilpac.RemoveColumn("BSYMFLD", false);
			oDCbFilpac.RemoveColumn("B2ELEMENT", false);
			oDCbFilpac.RemoveColumn("BCOMMENT", false);
			// Makes every visible column read-only, so the mapping cannot be typed into the cells
			// directly.
			for (lOop = 1; lOop <= oDCbFilpac.ColumnCount; lOop++)
			{
				oColumn = (bDataColumn)oDCbFilpac.GetColumn(lOop);
				oColumn.Editable = false;
			}
			// Two key commands on the target grid, with codes 46 and 32, both call BlankField on
			// this tab to clear the current row's mapping.
			oHotKey = new bKeyCommand(46, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(this), FieldSymbols._blankfield);
			oDCbFilpac.KeyCommand.Add(new __Usual(oHotKey));
			oHotKey = new bKeyCommand(32, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(this), FieldSymbols._blankfield);
			oDCbFilpac.KeyCommand.Add(new __Usual(oHotKey));
			// The import grid starts empty; FillStruct later rebuilds it with the same header and
			// real data.
			aIHeader = new __Array();
			aIData = new __Array();
			AAdd(aIHeader, new __Array(new __Usual[] { "BFIELD", "C", 25, 0, "Import Field" }));
			AAdd(aIHeader, new __Array(new __Usual[] { "BELEMENT", "N", 3, 0, "Element" }));
			ZipCodes.Functions.XBuildGrid(oDCbImportFields, aIHeader, aIData);
			oDCbImportFields.Title = " <-- Import Fields  <--";
			oDCbImportFields.TitleView.Foreground = new Color(4);
			oDCbImportFields.TitleView.Options = 4;
			oDCbImportFields.DragDropMode = 5;
			// Hides the element column, so the import grid shows only the header names, while
			// their record numbers act as the element numbers.
			oDCbImportFields.RemoveColumn("BELEMENT", false);
			return __Usual._NIL;
		}

		[ClipperCallingConvention(new string[] { })]
		public override __Usual SetFocus(params __Usual[] args)
		{
			// Puts the help text on the parent window's FxHelp control before passing focus on to
			// the base class.
			IVarPut(__Usual.ToObject(IVarGet(oParentWD, "FxHelp")), "Buffer", "Drag and Drop");
			base.SetFocus();
			return __Usual._NIL;
		}

		/// <summary>
		/// Returns a target field name for certain import headers, but only under profile 4 when
		/// GLOcBRNSTATE occurs in "PA/DE". Otherwise it returns an empty string, and DefaultFields
		/// falls back to its general table.
		/// </summary>
		[ClipperCallingConvention(new string[] { "cTemStr" })]
		public virtual __Usual SpecialFields(params __Usual[] args)
		{
			int nArgs = args != null ? args.Length : 0;
			__Usual cTemStr = nArgs >= 1 ? args[0] : __Usual._NIL;
			string cRecStr;

			cRecStr = Space(0);
			// The first three headers are compared with ==, the rest with inexact equality; in
			// either case, the first branch that matches decides the result.
			if (GLOnPROFILE == 4 && Instr(GLOcBRNSTATE, "PA/DE"))
			{
				if (cTemStr == "CITY")
					cRecStr = "SECCITY";
				else if (cTemStr == "ZIP")
					cRecStr = "SECZIP";
				else if (cTemStr == "ZIP EXT")
					cRecStr = "SECZIP4";
				else if (__Usual.__InexactEquals(cTemStr, "PARTICIPANT LAST NAME"))
					cRecStr = "LASTNAME";
				else if (__Usual.__InexactEquals(cTemStr, "PARTICIPANT FIRST NAME"))
					cRecStr = "FIRSTNAME";
				else if (__Usual.__InexactEquals(cTemStr, "SOC SEC NBR"))
					cRecStr = "UNIQUE_ID";
				else if (__Usual.__InexactEquals(cTemStr, "ADDRESS1"))
					cRecStr = "ADDRESS1";
				else if (__Usual.__InexactEquals(cTemStr, "ADDRESS2"))
					cRecStr = "ADDRESS2";
				else if (__Usual.__InexactEquals(cTemStr, "CITY"))
					cRecStr = "CITY";
				else if (__Usual.__InexactEquals(cTemStr, "STATE"))
					cRecStr = "STATE";
				else if (__Usual.__InexactEquals(cTemStr, "ZIP CODE"))
					cRecStr = "ZIP";
				else if (__Usual.__InexactEquals(cTemStr, "EMP NBR"))
					cRecStr = "LOCCODE";
				else if (__Usual.__InexactEquals(cTemStr, "EMPLOYER NAME"))
					cRecStr = "COMPANY";
				else if (__Usual.__InexactEquals(cTemStr, "EMPLOYER ADDR1"))
					cRecStr = "SECADDR1";
				else if (__Usual.__InexactEquals(cTemStr, "EMPLOYER ADDR2"))
					cRecStr = "SECADDR2";
				else if (__Usual.__InexactEquals(cTemStr, "EMPLOYER CITY"))
					cRecStr = "SECCITY";
				else if (__Usual.__InexactEquals(cTemStr, "EMPLOYER STATE"))
					cRecStr = "SECSTATE";
				else if (__Usual.__InexactEquals(cTemStr, "EMPLOYER ZIP"))
					cRecStr = "SECZIP";
				else if (__Usual.__InexactEquals(cTemStr, "CONTRIB"))
					cRecStr = "AMOUNT";
			}
			return cRecStr;
		}
	}
