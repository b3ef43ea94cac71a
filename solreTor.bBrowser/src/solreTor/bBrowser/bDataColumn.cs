/*
 * Binds one browser column to a data source and turns its values into display text, pixel sizes
 * and per-cell specs. Value reads in one of two ways: it evaluates an expression with five stored
 * arguments, or it reads a field of oServer by number or by access name. It writes back only in
 * FIELD or ACCESSASSIGN mode. Transform builds the display text, and CalculateWidth and
 * CalculateHeightOfValue measure data, caption and footer with fonts and grids from the column's
 * own views, falling back to the owner's views. Colour, font, grid, edit and select specs come
 * from condition lists created on demand, and a field spec, when set, overrides the local type,
 * length and decimals.
 */
namespace solreTor.bBrowser
{
	/// <summary>
	/// bDataColumn
	/// </summary>
	public partial class bDataColumn : bBrowserColumn
	{
		/// <summary>
		/// System-metric indexes for GetSystemMetrics. SM_CXVSCROLL gives the combo drop-down
		/// allowance and SM_CXMENUCHECK the check-box width, both in CalculateWidth.
		/// </summary>
		private const int SM_CXVSCROLL = 2;
		private const int SM_CXMENUCHECK = 71;
		/// <summary>
		/// Primary language ID compared with the user default language in Transform to choose J/N
		/// instead of Y/N for logic values.
		/// </summary>
		private const int LANG_GERMAN = 7;

		/// <summary>
		/// Symbols are built once and compared by identity against field modes, view styles and
		/// property names throughout the class.
		/// </summary>
		private static readonly XSharp.__Symbol SymPermanent = new XSharp.__Symbol("PERMANENT");
		private static readonly XSharp.__Symbol SymExpression = new XSharp.__Symbol("EXPRESSION");
		private static readonly XSharp.__Symbol SymAccess = new XSharp.__Symbol("ACCESS");
		private static readonly XSharp.__Symbol SymAccessAssign = new XSharp.__Symbol("ACCESSASSIGN");
		private static readonly XSharp.__Symbol SymField = new XSharp.__Symbol("FIELD");
		private static readonly XSharp.__Symbol SymRtf = new XSharp.__Symbol("RTF");
		private static readonly XSharp.__Symbol SymRtfInterfaceClass = new XSharp.__Symbol("RTFINTERFACECLASS");
		private static readonly XSharp.__Symbol SymRtfDocument = new XSharp.__Symbol("BRTFDOCUMENT");
		private static readonly XSharp.__Symbol SymCheckBox = new XSharp.__Symbol("CHECKBOX");
		private static readonly XSharp.__Symbol SymCheck = new XSharp.__Symbol("CHECK");
		private static readonly XSharp.__Symbol SymComboBox = new XSharp.__Symbol("COMBOBOX");
		private static readonly XSharp.__Symbol SymComboEdit = new XSharp.__Symbol("COMBOEDIT");
		private static readonly XSharp.__Symbol SymPushButton = new XSharp.__Symbol("PUSHBUTTON");
		private static readonly XSharp.__Symbol SymColumnWidthMin = new XSharp.__Symbol("COLUMNWIDTHMIN");
		private static readonly XSharp.__Symbol SymColumnWidthMax = new XSharp.__Symbol("COLUMNWIDTHMAX");
		private static readonly XSharp.__Symbol SymEmptyValueCondition = new XSharp.__Symbol("EMPTYVALUECONDITION");
		private static readonly XSharp.__Symbol SymViewLogicValues = new XSharp.__Symbol("VIEWLOGICVALUES");
		private static readonly XSharp.__Symbol SymViewDateValues = new XSharp.__Symbol("VIEWDATEVALUES");

		/// <summary>
		/// Each condition list stays null until its accessor is first read. The Exist and Get*Spec
		/// methods test these fields directly, so asking about conditions never allocates an empty
		/// list.
		/// </summary>
		protected bGridConditionList oGridCondition;
		protected bFontConditionList oFontCondition;
		protected bColorConditionList oColorCondition;
		protected bSelectConditionList oSelectCondition;
		protected bEditConditionList oEditCondition;
		/// <summary>
		/// Zero in either limit means the column sets none, and CalculateWidth then asks the
		/// owner's COLUMNWIDTHMIN or COLUMNWIDTHMAX property.
		/// </summary>
		protected uint iWidthMin;
		protected uint iWidthMax;
		/// <summary>
		/// Data source reached only through late-bound calls (FieldGet, FieldPut, FieldPos,
		/// FieldHyperLabel and ivar access), so its type is checked only at run time.
		/// </summary>
		protected object oServer;
		/// <summary>
		/// Selects how Value reads and writes: EXPRESSION, ACCESS, ACCESSASSIGN or FIELD. Any other
		/// symbol makes Value return NIL and ignore writes.
		/// </summary>
		protected XSharp.__Symbol symFieldMode;
		/// <summary>
		/// Server field position, used only when above zero. Zero or a negative number makes every
		/// field-number path skip the server. UpdateFieldNo refreshes it from symField.
		/// </summary>
		protected int iField;
		protected XSharp.__Symbol symField;
		/// <summary>
		/// When set, ACCESS and ACCESSASSIGN reads go through the server ivar named by symField
		/// instead of FieldGet. lFieldAssign does the same for ACCESSASSIGN writes instead of
		/// FieldPut.
		/// </summary>
		protected bool lFieldAccess;
		protected bool lFieldAssign;
		/// <summary>
		/// Codeblock, or object with an Eval method, evaluated by Value in EXPRESSION mode.
		/// </summary>
		protected XSharp.__Usual uExpression;
		/// <summary>
		/// Must hold at least five elements in EXPRESSION mode, because Value passes elements 1 to
		/// 5 on every evaluation.
		/// </summary>
		protected XSharp.__Array auArgument;
		protected XSharp.__Symbol symViewValueAs;
		protected XSharp.__Symbol symTextFormat;
		/// <summary>
		/// When set, it overrides cType, iLen and iDec in the getters and supplies the picture used
		/// by Transform and CalculateWidth.
		/// </summary>
		protected VO.FieldSpec oFieldSpec;
		protected string cType;
		protected uint iLen;
		protected uint iDec;
		/// <summary>
		/// Raw value last assigned to AutoEdit. The derived start and close flags live in
		/// iEditStartFlags and iEditCloseFlags.
		/// </summary>
		protected XSharp.__Usual uAutoEdit;
		protected uint iEditStartFlags;
		protected uint iEditCloseFlags;
		/// <summary>
		/// Logic, codeblock or object with Eval, interpreted by IsSuspendEmptyValues.
		/// </summary>
		protected XSharp.__Usual uSuspendEmptyValues;
		protected string cViewEmptyValuesAs;
		/// <summary>
		/// Mode read by IsHeightVariable and set through HeightVariable.
		/// </summary>
		protected uint iValueHeightVariable;
		/// <summary>
		/// One-entry cache: uValueHeight holds the value last measured by CalculateHeightOfValue
		/// and iValueHeight its measured height.
		/// </summary>
		protected XSharp.__Usual uValueHeight;
		protected uint iValueHeight;
		/// <summary>
		/// Rows of {display text, value}. iValueTransformListCount holds the row count set by the
		/// ValueTransformList setter, so Transform does not recount on every call.
		/// </summary>
		protected XSharp.__Array auValueTransformList;
		protected uint iValueTransformListCount;

		/// <summary>
		/// Wraps any object, null included, in a usual for the late-bound runtime calls.
		/// </summary>
		private static XSharp.__Usual FromObject(object value)
		{
			return new XSharp.__Usual(value);
		}

		private static object ToObject(XSharp.__Usual value)
		{
			return XSharp.__Usual.ToObject(value);
		}

		/// <summary>
		/// True when the usual is not inexactly equal to a usual holding null, which is how a
		/// missing object reference is detected.
		/// </summary>
		private static bool IsNotNullObject(XSharp.__Usual value)
		{
			return XSharp.__Usual.__InexactNotEquals(value, FromObject(null));
		}

		/// <summary>
		/// Returns NIL for a null or too-short argument array, so Clipper-style callers may omit
		/// trailing parameters. Example: args of length 1 with index 2 yields NIL.
		/// </summary>
		private static XSharp.__Usual GetArgument(XSharp.__Usual[] args, int index)
		{
			return args != null && args.Length > index ? args[index] : XSharp.__Usual._NIL;
		}

		/// <summary>
		/// Reads the owner's view ivar of the given name (DataView, CaptionView or FooterView).
		/// Returns null when there is no owner or the ivar holds no object. The ivar is read once
		/// to test and again to return.
		/// </summary>
		private object GetOwnerView(string viewName)
		{
			if (oOwner != null && IsNotNullObject(XSharp.RT.Functions.IVarGet(oOwner, viewName)))
			{
				return ToObject(XSharp.RT.Functions.IVarGet(oOwner, viewName));
			}
			return null;
		}

		public virtual XSharp.__Usual AutoEdit
		{
			get
			{
				return uAutoEdit;
			}
			set
			{
				// The raw value is stored for the getter. The mode derived below is used only to
				// compute the flags and is not kept.
				uAutoEdit = value;

				XSharp.__Symbol symEditMode = default(XSharp.__Symbol);

				// Empty means no edit mode. A logic true selects PERMANENT. A symbol is used as
				// the mode directly. Any other value leaves the mode empty.
				if (XSharp.RT.Functions.Empty(uAutoEdit))
				{
					symEditMode = default(XSharp.__Symbol);
				}
				else if (XSharp.RT.Functions.IsLogic(uAutoEdit) && (bool)uAutoEdit)
				{
					symEditMode = SymPermanent;
				}
				else if (XSharp.RT.Functions.IsSymbol(uAutoEdit))
				{
					symEditMode = (XSharp.__Symbol)uAutoEdit;
				}

				// Every assignment recomputes both flag sets from the mode, replacing whatever was
				// set earlier through EditStartFlags or EditCloseFlags.
				iEditStartFlags = welveDor.Functions.bGetESFFromAutoEdit(symEditMode);
				iEditCloseFlags = welveDor.Functions.bGetECFFromAutoEdit(symEditMode);
			}
		}

		public override XSharp.__Usual Caption
		{
			get
			{
				// Only a NIL base caption triggers the fallbacks. Any other value, an empty string
				// included, is returned unchanged.
				XSharp.__Usual uCaption = base.Caption;
				VO.HyperLabel oHyperLabel;

				// A caption that was not set falls back to the field spec's hyperlabel, then to
				// the server's field hyperlabel, and finally to an empty string.
				if (XSharp.__Usual.__InexactEquals(uCaption, XSharp.__Usual._NIL))
				{
					if ((object)this.oFieldSpec != null && IsNotNullObject(this.oFieldSpec.HyperLabel))
					{
						uCaption = XSharp.RT.Functions.IVarGet(ToObject(this.oFieldSpec.HyperLabel), "Caption");
					}
					else if (this.iField > 0)
					{
						// When the server returns an empty hyperlabel, the caption stays NIL
						// rather than becoming an empty string.
						oHyperLabel = (VO.HyperLabel)ToObject(XSharp.RT.Functions.Send(FromObject(this.oServer), "FieldHyperLabel", (XSharp.__Usual)this.iField));
						if (!XSharp.RT.Functions.Empty(FromObject(oHyperLabel)))
						{
							uCaption = oHyperLabel.Caption;
						}
					}
					else
					{
						uCaption = (XSharp.__Usual)"";
					}
				}
				return uCaption;
			}
		}

		public virtual object ColorCondition
		{
			get
			{
				// Reading this property allocates an empty list on first use. ExistColorConditions
				// and GetColorSpec test the field instead and avoid that.
				if (this.oColorCondition == null)
				{
					this.oColorCondition = new bColorConditionList();
				}
				return this.oColorCondition;
			}
		}

		/// <summary>
		/// Stored as bit 0x2000 of the inherited iFlags. Editable uses bit 0x20 and Selectable bit
		/// 0x4 of the same word, so each setter changes only its own bit.
		/// </summary>
		public virtual bool DataHighlighted
		{
			get
			{
				return (iFlags & 0x2000u) != 0u;
			}
			set
			{
				if (value)
				{
					iFlags |= 0x2000u;
				}
				else
				{
					iFlags &= ~0x2000u;
				}
			}
		}

		public virtual uint Decimals
		{
			get
			{
				// A field spec always wins over the local iDec, so a value stored while no spec
				// existed is hidden once one is assigned.
				uint iDec = this.iDec;

				if ((object)this.oFieldSpec != null)
				{
					iDec = (uint)this.oFieldSpec.Decimals;
				}

				return iDec;
			}
			set
			{
				// Decimals is only settable for character and numeric types. It goes to the field
				// spec when there is one, otherwise to the local value.
				if (XSharp.Core.Functions.Instr(this.ValType, "CN"))
				{
					if ((object)this.oFieldSpec == null)
					{
						this.iDec = value;
					}
					else
					{
						this.oFieldSpec.Decimals = XSharp.__Usual.FromObject(value);
					}
				}
			}
		}

		/// <summary>
		/// False when there is no server; otherwise the server's Deleted ivar, which must be logic.
		/// </summary>
		public virtual bool Deleted
		{
			get
			{
				bool lDeleted = false;

				if (this.oServer != null)
				{
					// A SQL select in append mode always reports the record as not deleted.
					if (XSharp.RT.Functions.IsInstanceOf(this.oServer, "SQLSELECT"))
					{
						if ((bool)XSharp.RT.Functions.IVarGet(this.oServer, "AppendFlag"))
						{
							lDeleted = false;
						}
						else
						{
							lDeleted = (bool)XSharp.RT.Functions.IVarGet(this.oServer, "Deleted");
						}
					}
					else
					{
						lDeleted = (bool)XSharp.RT.Functions.IVarGet(this.oServer, "Deleted");
					}
				}
				return lDeleted;
			}
		}

		public virtual bool Editable
		{
			get
			{
				return (iFlags & 0x20u) != 0u;
			}
			set
			{
				if (value)
				{
					iFlags |= 0x20u;
				}
				else
				{
					iFlags &= ~0x20u;
				}
			}
		}

		/// <summary>
		/// Overwritten whenever AutoEdit is assigned, as is EditStartFlags.
		/// </summary>
		public virtual uint EditCloseFlags
		{
			get
			{
				return this.iEditCloseFlags;
			}
			set
			{
				this.iEditCloseFlags = value;
			}
		}

		public virtual object EditCondition
		{
			get
			{
				if (this.oEditCondition == null)
				{
					this.oEditCondition = new bEditConditionList();
				}
				return this.oEditCondition;
			}
		}

		public virtual uint EditStartFlags
		{
			get
			{
				return this.iEditStartFlags;
			}
			set
			{
				this.iEditStartFlags = value;
			}
		}

		/// <summary>
		/// Read-only view of uExpression, evaluated by Value only when FieldMode is EXPRESSION.
		/// </summary>
		public virtual XSharp.__Usual Expression
		{
			get
			{
				return this.uExpression;
			}
		}

		public virtual XSharp.__Symbol FieldMode
		{
			get
			{
				return this.symFieldMode;
			}
		}

		public virtual string FieldName
		{
			get
			{
				return XSharp.RT.Functions.Symbol2String(this.symField);
			}
		}

		/// <summary>
		/// Setting this bypasses UpdateFieldNo. The number is used as given by Value, Caption,
		/// HyperLabel and ToolTipText.
		/// </summary>
		public virtual int FieldNo
		{
			get
			{
				return this.iField;
			}
			set
			{
				this.iField = value;
			}
		}

		/// <summary>
		/// Assigning a spec switches ValType, Length and Decimals to the spec's values. The local
		/// cType, iLen and iDec are not copied into it.
		/// </summary>
		public virtual VO.FieldSpec FieldSpec
		{
			get
			{
				return this.oFieldSpec;
			}
			set
			{
				this.oFieldSpec = value;
			}
		}

		public virtual XSharp.__Symbol FieldSym
		{
			get
			{
				return this.symField;
			}
		}

		public virtual object FontCondition
		{
			get
			{
				if (this.oFontCondition == null)
				{
					this.oFontCondition = new bFontConditionList();
				}
				return this.oFontCondition;
			}
		}

		public virtual object GridCondition
		{
			get
			{
				if (this.oGridCondition == null)
				{
					this.oGridCondition = new bGridConditionList();
				}
				return this.oGridCondition;
			}
		}

		/// <summary>
		/// Mode interpreted by IsHeightVariable. Any assignment also empties the height cache.
		/// </summary>
		public virtual uint HeightVariable
		{
			get
			{
				return this.iValueHeightVariable;
			}
			set
			{
				this.iValueHeightVariable = value;
				this.uValueHeight = XSharp.__Usual._NIL;
			}
		}

		/// <summary>
		/// Returns the base hyperlabel, except when the column's own oHyperLabel is null and a
		/// field number is set. In that case it returns the server's FieldHyperLabel for that
		/// field, which may differ from the base value.
		/// </summary>
		public override VO.HyperLabel HyperLabel
		{
			get
			{
				VO.HyperLabel oHyperLabel = base.HyperLabel;

				if ((object)this.oHyperLabel == null)
				{
					if (this.iField > 0)
					{
						oHyperLabel = (VO.HyperLabel)ToObject(XSharp.RT.Functions.Send(FromObject(this.oServer), "FieldHyperLabel", (XSharp.__Usual)this.iField));
					}
				}
				return oHyperLabel;
			}
		}

		/// <summary>
		/// Like Decimals, the getter prefers the field spec length. The setter accepts only C and N
		/// columns and writes through SetLength when a spec exists.
		/// </summary>
		public virtual uint Length
		{
			get
			{
				uint iLen = this.iLen;

				if ((object)this.oFieldSpec != null)
				{
					iLen = (uint)this.oFieldSpec.Length;
				}
				return iLen;
			}
			set
			{
				if (XSharp.Core.Functions.Instr(this.ValType, "CN"))
				{
					if ((object)this.oFieldSpec == null)
					{
						this.iLen = value;
					}
					else
					{
						this.oFieldSpec.SetLength(XSharp.__Usual.FromObject(value));
					}
				}
			}
		}

		public override XSharp.__Symbol NameSym
		{
			get
			{
				XSharp.__Symbol symName = default(XSharp.__Symbol);

				// The name is taken from the first of these that is present: field symbol,
				// hyperlabel, field spec hyperlabel, string caption.
				if (!XSharp.RT.Functions.Empty((XSharp.__Usual)this.symField))
				{
					symName = this.symField;
				}
				else if (!XSharp.RT.Functions.Empty(FromObject(this.oHyperLabel)))
				{
					symName = (XSharp.__Symbol)this.oHyperLabel.NameSym;
				}
				else if (!XSharp.RT.Functions.Empty(FromObject(this.oFieldSpec)) && !XSharp.RT.Functions.Empty(this.oFieldSpec.HyperLabel))
				{
					symName = (XSharp.__Symbol)XSharp.RT.Functions.IVarGet(ToObject(this.oFieldSpec.HyperLabel), "NameSym");
				}
				else if (XSharp.RT.Functions.IsString(uCaption))
				{
					symName = XSharp.RT.Functions.String2Symbol((string)uCaption);
				}
				// When none of the sources is present, the empty symbol is returned.
				return symName;
			}
		}

		public virtual bool Selectable
		{
			get
			{
				return (iFlags & 0x4u) != 0u;
			}
			set
			{
				if (value)
				{
					iFlags |= 0x4u;
				}
				else
				{
					iFlags &= ~0x4u;
				}
			}
		}

		public virtual object SelectCondition
		{
			get
			{
				if (this.oSelectCondition == null)
				{
					this.oSelectCondition = new bSelectConditionList();
				}
				return this.oSelectCondition;
			}
		}

		public virtual object Server
		{
			get
			{
				return this.oServer;
			}
		}

		public virtual XSharp.__Usual SuspendEmptyValues
		{
			get
			{
				return this.uSuspendEmptyValues;
			}
			set
			{
				// Example: the string "Server:Deleted" is stored as the codeblock {|Server,
				// Column| Server:Deleted}.
				if (XSharp.RT.Functions.IsString(value) && !XSharp.RT.Functions.Empty(value))
				{
					// A non-empty string is compiled into a codeblock that receives Server and
					// Column.
					this.uSuspendEmptyValues = XSharp.RT.Functions.Evaluate("{|Server, Column| " + (string)value + "}");
				}
				else
				{
					// Logic values, codeblocks, objects and empty strings are stored unchanged.
					this.uSuspendEmptyValues = value;
				}
			}
		}

		/// <summary>
		/// The RTF symbol here switches CalculateHeightOfValue from plain text sizing to RTF
		/// measuring.
		/// </summary>
		public virtual XSharp.__Symbol TextFormat
		{
			get
			{
				return this.symTextFormat;
			}
			set
			{
				this.symTextFormat = value;
			}
		}

		/// <summary>
		/// Goes through Transform, so empty-value suppression, the transform list and the field
		/// spec picture all shape this text.
		/// </summary>
		public virtual string TextValue
		{
			get
			{
				return this.Transform(this.Value);
			}
			set
			{
				// Every branch assigns through Value, so the write reaches the server only in
				// FIELD or ACCESSASSIGN mode while the server is open.
				string cType = "";
				cType = this.ValType;

				if (XSharp.Core.Functions.Instr(cType, "CM"))
				{
					this.Value = XSharp.__Usual.FromObject(value);
				}
				else if (cType == "L")
				{
					// The padding with spaces makes the match whole-word. Example: "yes" becomes "
					// YES " and matches, while "YESNO" does not.
					if (XSharp.Core.Functions.At(" " + XSharp.Core.Functions.Upper(value) + " ", " T .T. TRUE Y YES J JA ") != 0u)
					{
						this.Value = (XSharp.__Usual)true;
					}
					else
					{
						this.Value = (XSharp.__Usual)false;
					}
				}
				else if (cType == "D")
				{
					// CToD parses the text using the active date format.
					this.Value = (XSharp.__Usual)XSharp.RT.Functions.CToD(value);
				}
				else if (cType == "N")
				{
					// Values of type M go through the string branch. Other types are ignored.
					this.Value = XSharp.RT.Functions.Val(value);
				}
			}
		}

		/// <summary>
		/// A non-empty own text wins, then the column hyperlabel's description, then the field spec
		/// hyperlabel's, then the server field hyperlabel's. When none applies, the result is an
		/// empty string.
		/// </summary>
		public override string ToolTipText
		{
			get
			{
				string cToolTipText = "";
				VO.HyperLabel oHyperLabel;

				if (XSharp.Core.Functions.SLen(this.cToolTipText) != 0u)
				{
					cToolTipText = this.cToolTipText;
				}
				else if ((object)this.oHyperLabel != null)
				{
					cToolTipText = (string)this.oHyperLabel.Description;
				}
				else if ((object)this.oFieldSpec != null && IsNotNullObject(this.oFieldSpec.HyperLabel))
				{
					cToolTipText = (string)XSharp.RT.Functions.IVarGet(ToObject(this.oFieldSpec.HyperLabel), "Description");
				}
				else if (this.iField > 0)
				{
					oHyperLabel = (VO.HyperLabel)ToObject(XSharp.RT.Functions.Send(FromObject(this.oServer), "FieldHyperLabel", (XSharp.__Usual)this.iField));
					if (!XSharp.RT.Functions.Empty(FromObject(oHyperLabel)))
					{
						cToolTipText = (string)oHyperLabel.Description;
					}
				}

				return cToolTipText;
			}
		}

		/// <summary>
		/// The getter prefers the field spec's type over the local cType.
		/// </summary>
		public virtual string ValType
		{
			get
			{
				string cType = "";

				if ((object)this.oFieldSpec == null)
				{
					cType = this.cType;
				}
				else
				{
					cType = (string)this.oFieldSpec.ValType;
				}
				return cType;
			}
			set
			{
				// The code is upper-cased first, so "d" and "D" behave the same.
				string cType = value;
				cType = XSharp.Core.Functions.Upper(cType);

				if ((object)this.oFieldSpec == null)
				{
					// For N and any code not listed, the local length and decimals keep their
					// earlier values. Example for D: a date format of dd.mm.yyyy gives length 10.
					this.cType = cType;
					if (cType == "C")
					{
						this.iDec = 0u;
					}
					else if (cType == "M")
					{
						this.iLen = 10u;
						this.iDec = 0u;
					}
					else if (cType == "D")
					{
						// Without a field spec, the date length follows the active date format.
						// With a field spec it is fixed at 8.
						this.iLen = XSharp.Core.Functions.SLen(XSharp.Core.Functions.GetDateFormat());
						this.iDec = 0u;
					}
					else if (cType == "L")
					{
						this.iLen = 1u;
						this.iDec = 0u;
					}
				}
				else
				{
					// With a field spec, the new type is written into the spec itself.
					this.oFieldSpec.SetType((XSharp.__Usual)cType);
					if (cType == "C")
					{
						this.iDec = 0u;
					}
					else if (cType == "M")
					{
						this.iLen = 10u;
						this.iDec = 0u;
					}
					else if (cType == "D")
					{
						this.iLen = 8u;
						this.iDec = 0u;
					}
					else if (cType == "L")
					{
						this.iLen = 1u;
						this.iDec = 0u;
					}
				}
			}
		}

		public virtual XSharp.__Usual Value
		{
			get
			{
				// NIL is returned when no mode matches, when the field number is zero or below, or
				// when reading fails.
				XSharp.__Usual uValue = default(XSharp.__Usual);
				XSharp.__Usual uOldHandler;

				// An error block that breaks replaces the active handler while the value is read,
				// so a failing expression or field access lands in the empty catch below. The
				// getter then returns NIL instead of raising. The old handler is put back after
				// the try, on both paths.
				uOldHandler = XSharp.RT.Functions.ErrorBlock(new BreakCodeblock());
				try
				{
					try
					{
						XSharp.Internal.CompilerServices.EnterBeginSequence();
						// Runs only with a non-empty expression. An object with an EVAL method is
						// sent the message, and anything else goes to the runtime Eval, both with
						// the five stored arguments.
						if (this.symFieldMode == SymExpression && !XSharp.RT.Functions.Empty(this.uExpression))
						{
							if (XSharp.RT.Functions.IsMethodUsual(this.uExpression, "EVAL"))
							{
								uValue = XSharp.RT.Functions.Send(this.uExpression, "Eval",
												this.auArgument[0],
												this.auArgument[1],
												this.auArgument[2],
												this.auArgument[3],
												this.auArgument[4]
												);
							}
							else
							{
								uValue = XSharp.RT.Functions.Eval(this.uExpression,
												this.auArgument[0],
												this.auArgument[1],
												this.auArgument[2],
												this.auArgument[3],
												this.auArgument[4]
												);
							}
						}
						else if (this.symFieldMode == SymAccess || this.symFieldMode == SymAccessAssign)
						{
							// ACCESS and ACCESSASSIGN read the same way; they differ only in
							// whether the setter writes.
							if (lFieldAccess)
							{
								uValue = XSharp.RT.Functions.IVarGet(this.oServer, (string)this.symField);
							}
							else if (this.iField > 0)
							{
								uValue = XSharp.RT.Functions.Send(FromObject(this.oServer), "FieldGet", (XSharp.__Usual)this.iField);
							}
						}
						else if (this.symFieldMode == SymField)
						{
							if (this.iField > 0)
							{
								uValue = XSharp.RT.Functions.Send(FromObject(this.oServer), "FieldGet", (XSharp.__Usual)this.iField);
							}
						}

						if (XSharp.RT.Functions.IsString(uValue))
						{
							// Strings are cloned so the caller gets its own copy rather than the
							// server's buffer.
							uValue = (XSharp.__Usual)XSharp.Core.Functions.SClone((string)uValue);
						}
					}
					finally
					{
						XSharp.Internal.CompilerServices.ExitBeginSequence();
					}
				}
				catch (System.Exception)
				{
				}

				XSharp.RT.Functions.ErrorBlock((XSharp.Codeblock)uOldHandler);
				return uValue;
			}
			set
			{
				XSharp.__Usual uValue = value;

				// Writes happen only while the server is open. Columns in EXPRESSION or ACCESS
				// mode are read-only.
				if (this.oServer != null && (bool)XSharp.RT.Functions.IVarGet(this.oServer, "Used"))
				{
					if (this.symFieldMode == SymAccessAssign)
					{
						// lFieldAssign chooses between the named ivar and FieldPut by number. With
						// neither a flag nor a positive field number, the write is dropped.
						if (this.lFieldAssign)
						{
							XSharp.RT.Functions.IVarPut(this.oServer, (string)this.symField, uValue);
						}
						else if (this.iField > 0)
						{
							XSharp.RT.Functions.Send(FromObject(this.oServer), "FieldPut", (XSharp.__Usual)this.iField, uValue);
						}
					}
					else if (this.symFieldMode == SymField)
					{
						if (this.iField > 0)
						{
							XSharp.RT.Functions.Send(FromObject(this.oServer), "FieldPut", (XSharp.__Usual)this.iField, uValue);
						}
					}
				}
			}
		}

		public virtual XSharp.__Usual ValueTransformList
		{
			get
			{
				return (XSharp.__Usual)this.auValueTransformList;
			}
			set
			{
				// The cast expects an array or NIL. NIL or an empty array sets the count to 0,
				// which turns off the lookup in Transform.
				this.auValueTransformList = (XSharp.__Array)value;
				if (XSharp.RT.Functions.Empty((XSharp.__Usual)this.auValueTransformList))
				{
					this.iValueTransformListCount = 0u;
				}
				else
				{
					this.iValueTransformListCount = XSharp.RT.Functions.ALen(this.auValueTransformList);
				}
			}
		}

		/// <summary>
		/// Text that Transform returns for suppressed empty values, returned exactly as stored.
		/// </summary>
		public virtual string ViewEmptyValuesAs
		{
			get
			{
				return this.cViewEmptyValuesAs;
			}
			set
			{
				this.cViewEmptyValuesAs = value;
			}
		}

		/// <summary>
		/// COMBOBOX, COMBOEDIT and PUSHBUTTON add width in CalculateWidth. CHECKBOX or CHECK size a
		/// logic column as a check box.
		/// </summary>
		public virtual XSharp.__Symbol ViewValueAs
		{
			get
			{
				return this.symViewValueAs;
			}
			set
			{
				this.symViewValueAs = value;
			}
		}

		/// <summary>
		/// Zero leaves the upper bound to the owner's COLUMNWIDTHMAX when CalculateWidth runs.
		/// </summary>
		public override uint WidthMax
		{
			get
			{
				return iWidthMax;
			}
			set
			{
				this.iWidthMax = value;
			}
		}

		/// <summary>
		/// Zero leaves the lower bound to the owner's COLUMNWIDTHMIN when CalculateWidth runs.
		/// </summary>
		public override uint WidthMin
		{
			get
			{
				return iWidthMin;
			}
			set
			{
				this.iWidthMin = value;
			}
		}

		/// <summary>
		/// Returns the pixel height of the current value and caches it in iValueHeight. Text-like
		/// types are measured with the resolved font inside the usable grid width, images and sized
		/// objects by their own size, and anything else counts as 0.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual uint CalculateHeightOfValue(params XSharp.__Usual[] args)
		{
			string cType = "";
			VO.Font oFont = null;
			bGrid oGrid = null;
			object oRTF;
			bool lRtfCreated;
			uint iDataViewOptions;
			int iWidth;
			int iGridOffset;
			bool lMultiLine;
			VO.Dimension oSize;
			object oView;
			// Value is read once up front. A failing read yields NIL, which is then measured like
			// an empty value.
			XSharp.__Usual uValue = this.Value;

			cType = this.ValType;
			// For an undefined column type, the runtime type of the value picks the branch.
			// Example: a bitmap value gives "O" and reaches the image branches.
			if (cType == "U")
			{
				cType = XSharp.RT.Functions.ValType(uValue);
			}

			// The height is cached. It is measured again only when the type or the value differs
			// from the last measured value. HeightVariable resets uValueHeight to NIL to force a
			// new measurement.
			if (cType != XSharp.RT.Functions.ValType(this.uValueHeight) || !(uValue == this.uValueHeight))
			{
				this.uValueHeight = uValue;
				// 0x80000000 marks "no own options". The view options are then taken from the
				// owner's DataView, and if there is none the marker value itself stays in effect.
				iDataViewOptions = 0x80000000u;
				if (this.oDataView != null)
				{
					iDataViewOptions = this.oDataView.Options;
				}
				if (iDataViewOptions == 0x80000000u)
				{
					oView = GetOwnerView("DataView");
					if (oView != null)
					{
						iDataViewOptions = (uint)XSharp.RT.Functions.IVarGet(oView, "Options");
					}
				}

				if (XSharp.Core.Functions.Instr(cType, "CDLMN"))
				{
					// Font chain: the column's font condition for column, row and record 0, then
					// the owner's GetFontSpec, then the column DataView font, then the owner's
					// DataView font. oFont may stay null if none is set anywhere.
					oFont = (VO.Font)ToObject(this.GetFontSpec((XSharp.__Usual)0, (XSharp.__Usual)0, (XSharp.__Usual)0));
					if (oFont == null)
					{
						if (this.oOwner != null)
						{
							oFont = (VO.Font)ToObject(XSharp.RT.Functions.Send(FromObject(this.oOwner), "GetFontSpec", (XSharp.__Usual)0, (XSharp.__Usual)0, (XSharp.__Usual)0));
						}
						if (oFont == null)
						{
							if (this.oDataView != null && this.oDataView.Font != null)
							{
								oFont = this.oDataView.Font;
							}
							else
							{
								oView = GetOwnerView("DataView");
								if (oView != null)
								{
									oFont = (VO.Font)ToObject(XSharp.RT.Functions.IVarGet(oView, "Font"));
								}
							}
						}
					}

					// Starts from the inherited iWidth, which CalculateWidth also sets.
					iWidth = (int)this.iWidth;
					if (this.oDataView != null && this.oDataView.Grid != null)
					{
						oGrid = this.oDataView.Grid;
					}
					else
					{
						oView = GetOwnerView("DataView");
						if (oView != null)
						{
							oGrid = (bGrid)ToObject(XSharp.RT.Functions.IVarGet(oView, "Grid"));
						}
					}
					if (oGrid != null)
					{
						// A grid of style 9999 takes its line width from GetWidthOfStyle(1)
						// instead of Width.
						if (oGrid.Style == 9999)
						{
							iGridOffset = oGrid.GetWidthOfStyle(1);
						}
						else
						{
							iGridOffset = oGrid.Width;
						}
						// Subtract the grid lines on both sides plus the outer and inner spacing
						// to get the usable text width. Example: width 100, grid 1, outer 2+2,
						// inner 1+1 leaves 100-(2+4+2)=92. The result can be negative, so it is
						// clamped to 0 before text measuring.
						iWidth = iWidth - (iGridOffset * 2 + oGrid.OuterSpace.Left + oGrid.OuterSpace.Right + oGrid.InnerSpace.Left + oGrid.InnerSpace.Right);
					}

					// Option bit 0x2 is passed to both measuring paths as the multi-line flag.
					lMultiLine = (iDataViewOptions & 0x2u) != 0u;

					// Options bit 0x8, or an RTF text format, sends measuring through the RTF
					// interface instead of plain text sizing.
					if ((iDataViewOptions & 0x8u) == 0u && this.TextFormat != SymRtf)
					{
						// The cached value is measured as display text through Transform, so
						// suppression and transform lists change the height too.
						oSize = welveDor.Functions.bfntSizeText(this.Transform(this.uValueHeight), FromObject(oFont), lMultiLine, false, (uint)System.Math.Max(0, iWidth), 0);
						this.iValueHeight = (uint)oSize.Height;
					}
					else
					{
						if (this.oOwner != null)
						{
							oRTF = ToObject(XSharp.RT.Functions.IVarGet(this.oOwner, "RTFInterface"));
							lRtfCreated = false;
						}
						else
						{
							// With no owner, a temporary RTF object of the configured class is
							// created, and only that one is destroyed afterwards. An owner's
							// RTFInterface is shared and must not be destroyed.
							XSharp.__Symbol symRtfClass = (XSharp.__Symbol)this.PropertyGet((XSharp.__Usual)SymRtfInterfaceClass, (XSharp.__Usual)SymRtfDocument);
							oRTF = XSharp.RT.Functions.CreateInstance((XSharp.__Usual)symRtfClass);
							lRtfCreated = true;
						}

						// A NIL value is handed to the RTF object as an empty string.
						if (XSharp.RT.Functions.IsNil(this.uValueHeight))
						{
							XSharp.RT.Functions.IVarPut(oRTF, "Value", (XSharp.__Usual)"");
						}
						else
						{
							XSharp.RT.Functions.IVarPut(oRTF, "Value", this.uValueHeight);
						}
						XSharp.RT.Functions.IVarPut(oRTF, "Font", FromObject(oFont));

						oSize = (VO.Dimension)ToObject(XSharp.RT.Functions.Send(FromObject(oRTF), "GetSize", (XSharp.__Usual)lMultiLine, (XSharp.__Usual)iWidth));
						this.iValueHeight = (uint)oSize.Height;

						if (lRtfCreated)
						{
							XSharp.RT.Functions.Send(FromObject(oRTF), "Destroy");
						}
					}
				}
				else if (XSharp.RT.Functions.IsInstanceOfUsual(uValue, "ICON"))
				{
					// Icons that expose a SIZE access are measured through it; others go through
					// bicoGetSize.
					if (XSharp.RT.Functions.IsAccess(ToObject(uValue), "SIZE"))
					{
						this.iValueHeight = (uint)XSharp.RT.Functions.Max((XSharp.__Usual)0, XSharp.RT.Functions.IVarGet(ToObject(XSharp.RT.Functions.IVarGet(ToObject(uValue), "Size")), "Height"));
					}
					else
					{
						this.iValueHeight = (uint)System.Math.Max(0, welveDor.Functions.bicoGetSize(uValue).Height);
					}
				}
				else if (XSharp.RT.Functions.IsInstanceOfUsual(uValue, "BITMAP"))
				{
					this.iValueHeight = (uint)XSharp.RT.Functions.Max((XSharp.__Usual)0, XSharp.RT.Functions.IVarGet(ToObject(XSharp.RT.Functions.IVarGet(ToObject(uValue), "Size")), "Height"));
				}
				else if (XSharp.RT.Functions.IsInstanceOfUsual(uValue, "BDIBIMAGE"))
				{
					bDIBImage oDIB = (bDIBImage)ToObject(uValue);
					int iHeight;
					int iImageWidth;

					// An empty or invalid image counts as height 0.
					if (XSharp.RT.Functions.Empty(FromObject(oDIB)) || !oDIB.IsValid())
					{
						iHeight = 0;
					}
					else
					{
						oSize = oDIB.Size;
						iImageWidth = oSize.Width;
						iHeight = oSize.Height;

						// Images are scaled down to the column width only when option 0x100 is
						// set, or when 0x10 and 0x40 are both set.
						if ((iDataViewOptions & 0x100u) != 0u || ((iDataViewOptions & 0x10u) != 0u && (iDataViewOptions & 0x40u) != 0u))
						{
							// The usable width is computed as for text, from the inherited column
							// width minus grid lines and spacing.
							iWidth = (int)this.iWidth;
							if (this.oDataView != null && this.oDataView.Grid != null)
							{
								oGrid = this.oDataView.Grid;
							}
							else
							{
								oView = GetOwnerView("DataView");
								if (oView != null)
								{
									oGrid = (bGrid)ToObject(XSharp.RT.Functions.IVarGet(oView, "Grid"));
								}
							}
							if (oGrid != null)
							{
								if (oGrid.Style == 9999)
								{
									iGridOffset = oGrid.GetWidthOfStyle(1);
								}
								else
								{
									iGridOffset = oGrid.Width;
								}
								iWidth = iWidth - (iGridOffset * 2 + oGrid.OuterSpace.Left + oGrid.OuterSpace.Right + oGrid.InnerSpace.Left + oGrid.InnerSpace.Right);
							}
							// Only images wider than the usable width shrink; narrower ones keep
							// their own height. A negative usable width gives a negative ratio,
							// and the result is clamped to 0 below.
							if (iImageWidth > iWidth)
							{
								// Height scales with the width ratio. Example: image 200x100 in a
								// 50-pixel column gives ratio 0.25 and height 25.
								double fRatio = (double)iWidth / iImageWidth;
								iHeight = (int)XSharp.RT.Functions.Integer((XSharp.__Usual)(iHeight * fRatio));
							}
						}
					}

					this.iValueHeight = (uint)System.Math.Max(0, iHeight);
				}
				else if (XSharp.RT.Functions.IsInstanceOfUsual(uValue, "BCOMPOUNDVALUE"))
				{
					// Compound values use only the DataView font, without the font conditions and
					// owner GetFontSpec used for text.
					if (this.oDataView != null && this.oDataView.Font != null)
					{
						oFont = this.oDataView.Font;
					}
					else
					{
						oView = GetOwnerView("DataView");
						if (oView != null)
						{
							oFont = (VO.Font)ToObject(XSharp.RT.Functions.IVarGet(oView, "Font"));
						}
					}

					this.iValueHeight = (uint)XSharp.RT.Functions.Max((XSharp.__Usual)0, XSharp.RT.Functions.IVarGet(ToObject(XSharp.RT.Functions.Send(uValue, "GetSize", FromObject(oFont))), "Height"));
				}
				else if (XSharp.RT.Functions.IsObject(uValue) && XSharp.RT.Functions.IsAccess(ToObject(uValue), "SIZE"))
				{
					// Any other object is measured by its Size access when that returns a
					// non-empty Dimension.
					XSharp.__Usual uSize = XSharp.RT.Functions.IVarGet(ToObject(uValue), "Size");
					if (XSharp.RT.Functions.IsInstanceOfUsual(uSize, "DIMENSION") && !XSharp.RT.Functions.Empty(uSize))
					{
						this.iValueHeight = (uint)XSharp.RT.Functions.Max((XSharp.__Usual)0, XSharp.RT.Functions.IVarGet(ToObject(uSize), "Height"));
					}
				}
				else
				{
					// Remaining values, such as NIL or arrays, count as height 0.
					this.iValueHeight = 0u;
				}
			}
			// When the cache matched, the earlier height is returned without any measuring.
			return this.iValueHeight;
		}

		/// <summary>
		/// Computes the column width in pixels as the widest of data, caption and footer, each
		/// including its grid padding. It then applies the width limits, stores the result in
		/// iWidth and returns it.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual uint CalculateWidth(params XSharp.__Usual[] args)
		{
			VO.Font oFont = null, oCaptionFont = null, oFooterFont = null;
			bGrid oGrid = null, oCaptionGrid = null, oFooterGrid = null;
			object oRtf = null;
			bool lRtfCreated = false;
			string cType = "";
			string data = "";
			XSharp.__Usual caption, footer;
			XSharp.__Symbol symViewValueAs;
			uint dwDataWidth = 0u, dwCaptionWidth = 0u, dwFooterWidth = 0u, dwCaptionOptions, dwFooterOptions, dwWidthMin, dwWidthMax, dwWidth;
			int iGridOffset;
			VO.Dimension oDimension;
			object oView;

			// The data font comes from the column's DataView, otherwise from the owner's DataView,
			// and may stay null.
			if (this.oDataView != null && this.oDataView.Font != null)
			{
				oFont = this.oDataView.Font;
			}
			else
			{
				oView = GetOwnerView("DataView");
				if (oView != null)
				{
					oFont = (VO.Font)ToObject(XSharp.RT.Functions.IVarGet(oView, "Font"));
				}
			}
			if (this.oCaptionView != null && this.oCaptionView.Font != null)
			{
				oCaptionFont = this.oCaptionView.Font;
			}
			else
			{
				oView = GetOwnerView("CaptionView");
				if (oView != null)
				{
					oCaptionFont = (VO.Font)ToObject(XSharp.RT.Functions.IVarGet(oView, "Font"));
				}
			}
			// Caption and footer without a font of their own are measured with the data font.
			if (oCaptionFont == null)
			{
				oCaptionFont = oFont;
			}
			if (this.oFooterView != null && this.oFooterView.Font != null)
			{
				oFooterFont = this.oFooterView.Font;
			}
			else
			{
				oView = GetOwnerView("FooterView");
				if (oView != null)
				{
					oFooterFont = (VO.Font)ToObject(XSharp.RT.Functions.IVarGet(oView, "Font"));
				}
			}
			if (oFooterFont == null)
			{
				oFooterFont = oFont;
			}

			// Grids have no cross fallback: a missing caption or footer grid adds no padding for
			// that part.
			if (this.oDataView != null && this.oDataView.Grid != null)
			{
				oGrid = this.oDataView.Grid;
			}
			else
			{
				oView = GetOwnerView("DataView");
				if (oView != null)
				{
					oGrid = (bGrid)ToObject(XSharp.RT.Functions.IVarGet(oView, "Grid"));
				}
			}
			if (this.oCaptionView != null && this.oCaptionView.Grid != null)
			{
				oCaptionGrid = this.oCaptionView.Grid;
			}
			else
			{
				oView = GetOwnerView("CaptionView");
				if (oView != null)
				{
					oCaptionGrid = (bGrid)ToObject(XSharp.RT.Functions.IVarGet(oView, "Grid"));
				}
			}
			if (this.oFooterView != null && this.oFooterView.Grid != null)
			{
				oFooterGrid = this.oFooterView.Grid;
			}
			else
			{
				oView = GetOwnerView("FooterView");
				if (oView != null)
				{
					oFooterGrid = (bGrid)ToObject(XSharp.RT.Functions.IVarGet(oView, "Grid"));
				}
			}

			// Same 0x80000000 marker as the data options. Only bit 0x8 of these options is used
			// below, to choose RTF measuring. When no view supplies options the marker stays, and
			// since its bit 0x8 is clear, plain text sizing is used.
			dwCaptionOptions = 0x80000000u;
			if (this.oCaptionView != null)
			{
				dwCaptionOptions = this.oCaptionView.Options;
			}
			if (dwCaptionOptions == 0x80000000u)
			{
				oView = GetOwnerView("CaptionView");
				if (oView != null)
				{
					dwCaptionOptions = (uint)XSharp.RT.Functions.IVarGet(oView, "Options");
				}
			}
			dwFooterOptions = 0x80000000u;
			if (this.oFooterView != null)
			{
				dwFooterOptions = this.oFooterView.Options;
			}
			if (dwFooterOptions == 0x80000000u)
			{
				oView = GetOwnerView("FooterView");
				if (oView != null)
				{
					dwFooterOptions = (uint)XSharp.RT.Functions.IVarGet(oView, "Options");
				}
			}

			symViewValueAs = this.ViewValueAs;
			cType = this.ValType;
			if (cType == "D")
			{
				// Date width is measured on today's date in the current date format, which stands
				// in for the widest date.
				data = XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today());
				dwDataWidth = (uint)welveDor.Functions.bfntSizeText(data, FromObject(oFont), false, false, 0u, 0).Width;
			}
			else if (cType == "N")
			{
				// Length and Decimals come from the field spec when one is set.
				uint dwLen = this.Length;
				uint dwDec = this.Decimals;

				if (dwDec == 0u || dwLen < 2u)
				{
					// Numeric width is measured on a sample of nines. Example: Length 6, Decimals
					// 0 gives "999999".
					data = XSharp.Core.Functions.Replicate("9", dwLen);
				}
				else
				{
					// Clamp so the integer part keeps at least one digit plus the point. Example:
					// Length 5, Decimals 4 gives "9.999" (dwDec 3, integer digits 1). Length below
					// 2 is measured without a decimal part above.
					if (dwDec > dwLen - 2u)
					{
						dwDec = dwLen - 2u;
					}
					// Example: Length 8 and Decimals 2 give "99999.99", five integer nines, the
					// point and two decimal nines.
					data = XSharp.Core.Functions.Replicate("9", dwLen - dwDec - 1u) + "." + XSharp.Core.Functions.Replicate("9", dwDec);
				}
				// The spec's picture is applied to the sample so its formatting is part of the
				// measured text.
				if ((object)this.oFieldSpec != null)
				{
					data = (string)this.oFieldSpec.Transform((XSharp.__Usual)data);
				}
				dwDataWidth = (uint)welveDor.Functions.bfntSizeText(data, FromObject(oFont), false, false, 0u, 0).Width;
			}
			else if (cType == "L" && (XSharp.RT.Functions.InList((XSharp.__Usual)symViewValueAs, (XSharp.__Usual)SymCheckBox, (XSharp.__Usual)SymCheck)
				|| (symViewValueAs == default(XSharp.__Symbol) && this.oOwner != null && XSharp.RT.Functions.InList(XSharp.RT.Functions.IVarGet(this.oOwner, "ViewLogicAs"), (XSharp.__Usual)SymCheckBox, (XSharp.__Usual)SymCheck))))
			{
				// Check-box logic columns take the system menu-check width minus one pixel.
				dwDataWidth = (uint)System.Math.Max(0, VOWin32APILibrary.Functions.GetSystemMetrics(SM_CXMENUCHECK) - 1);
			}
			else if (cType == "O")
			{
				// Object columns are measured on the current record's value, so the width follows
				// this record's image or object.
				XSharp.__Usual uValue = this.Value;
				if (XSharp.RT.Functions.IsInstanceOfUsual(uValue, "BITMAP"))
				{
					oDimension = (VO.Dimension)ToObject(XSharp.RT.Functions.IVarGet(ToObject(uValue), "Size"));
					dwDataWidth = (uint)oDimension.Width;
				}
				else if (XSharp.RT.Functions.IsInstanceOfUsual(uValue, "BDIBIMAGE"))
				{
					oDimension = (VO.Dimension)ToObject(XSharp.RT.Functions.IVarGet(ToObject(uValue), "Size"));
					dwDataWidth = (uint)oDimension.Width;
				}
				else if (XSharp.RT.Functions.IsInstanceOfUsual(uValue, "ICON"))
				{
					oDimension = welveDor.Functions.bicoGetSize(uValue);
					dwDataWidth = (uint)oDimension.Width;
				}
				else if (XSharp.RT.Functions.IsInstanceOfUsual(uValue, "BCOMPOUNDVALUE"))
				{
					oDimension = (VO.Dimension)ToObject(XSharp.RT.Functions.Send(uValue, "GetSize", FromObject(oFont)));
					dwDataWidth = (uint)oDimension.Width;
				}
				else if (XSharp.RT.Functions.IsObject(uValue) && XSharp.RT.Functions.IsAccess(ToObject(uValue), "SIZE"))
				{
					XSharp.__Usual uSize = XSharp.RT.Functions.IVarGet(ToObject(uValue), "Size");
					if (XSharp.RT.Functions.IsInstanceOfUsual(uSize, "DIMENSION") && !XSharp.RT.Functions.Empty(uSize))
					{
						dwDataWidth = (uint)XSharp.RT.Functions.IVarGet(ToObject(uSize), "Width");
					}
				}
				else
				{
					// Example: Length 10 with an "L" 7 pixels wide gives 70.
					uint dwLen = this.Length;
					oDimension = welveDor.Functions.bfntSizeText("L", FromObject(oFont), false, false, 0u, 0);
					uint dwLen2 = (uint)oDimension.Width;

					// Other types take Length times the width of the letter "L".
					dwDataWidth = dwLen * dwLen2;
				}
			}
			else
			{
				// Character, memo, logic columns not shown as a check box, and every other type
				// are measured here from Length.
				uint dwCount = this.Length;

				if ((object)this.oFieldSpec != null)
				{
					// Pictures are applied only up to 256 characters, which limits the cost of the
					// sample string. The transformed length counts picture literals.
					if (dwCount <= 256u)
					{
						dwCount = XSharp.Core.Functions.SLen((string)this.oFieldSpec.Transform((XSharp.__Usual)XSharp.Core.Functions.Space(dwCount)));
					}
				}

				oDimension = welveDor.Functions.bfntSizeText("L", FromObject(oFont), false, false, 0u, 0);
				uint dwLen2 = (uint)oDimension.Width;

				dwDataWidth = dwCount * dwLen2;
			}

			// The combo allowance also applies to logic columns whose owner's ViewLogicAs is
			// COMBOBOX.
			if (symViewValueAs == SymComboBox || symViewValueAs == SymComboEdit || (cType == "L" && this.oOwner != null && XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(this.oOwner, "ViewLogicAs"), (XSharp.__Usual)SymComboBox)))
			{
				// Combo columns add room for the drop-down button, the scroll-bar width plus one
				// pixel.
				dwDataWidth = dwDataWidth + (uint)(VOWin32APILibrary.Functions.GetSystemMetrics(SM_CXVSCROLL) + 1);
			}
			else if (symViewValueAs == SymPushButton)
			{
				// Push-button columns get a fixed four extra pixels.
				dwDataWidth = dwDataWidth + 4u;
			}

			if (oGrid != null)
			{
				if (oGrid.Style == 9999)
				{
					iGridOffset = oGrid.GetWidthOfStyle(1);
				}
				else
				{
					iGridOffset = oGrid.Width;
				}
				// Grid padding is added here, the reverse of the subtraction in
				// CalculateHeightOfValue. Example: grid width 1, outer 2+2 and inner 1+1 add 8, so
				// text 92 wide becomes 100. A negative sum adds nothing.
				dwDataWidth += (uint)System.Math.Max(0, iGridOffset * 2 + oGrid.OuterSpace.Left + oGrid.OuterSpace.Right + oGrid.InnerSpace.Left + oGrid.InnerSpace.Right);
			}

			// Read through the Caption property, so an unset caption uses the hyperlabel fallbacks
			// before measuring.
			caption = this.Caption;
			if (XSharp.RT.Functions.IsString(caption))
			{
				if ((dwCaptionOptions & 0x8u) == 0u)
				{
					dwCaptionWidth = (uint)welveDor.Functions.bfntSizeText((string)caption, FromObject(oCaptionFont), false, false, 0u, 0).Width;
				}
				else
				{
					// A single RTF object is shared by the caption and footer measuring and
					// destroyed once at the end.
					if (oRtf == null)
					{
						if (this.oOwner != null)
						{
							oRtf = ToObject(XSharp.RT.Functions.IVarGet(this.oOwner, "RTFInterface"));
							lRtfCreated = false;
						}
						else
						{
							XSharp.__Symbol symRtfClass = (XSharp.__Symbol)this.PropertyGet((XSharp.__Usual)SymRtfInterfaceClass, (XSharp.__Usual)SymRtfDocument);
							oRtf = XSharp.RT.Functions.CreateInstance((XSharp.__Usual)symRtfClass);
							lRtfCreated = true;
						}
					}

					XSharp.RT.Functions.IVarPut(oRtf, "Value", caption);
					XSharp.RT.Functions.IVarPut(oRtf, "Font", FromObject(oCaptionFont));

					// Caption and footer are measured with the multi-line flag off and a width of
					// 0.
					oDimension = (VO.Dimension)ToObject(XSharp.RT.Functions.Send(FromObject(oRtf), "GetSize", (XSharp.__Usual)false, (XSharp.__Usual)0));
					dwCaptionWidth = (uint)oDimension.Width;
				}
			}
			else if (XSharp.RT.Functions.IsInstanceOfUsual(caption, "BITMAP"))
			{
				oDimension = (VO.Dimension)ToObject(XSharp.RT.Functions.IVarGet(ToObject(caption), "Size"));
				dwCaptionWidth = (uint)oDimension.Width;
			}
			else if (XSharp.RT.Functions.IsInstanceOfUsual(caption, "BDIBIMAGE"))
			{
				oDimension = (VO.Dimension)ToObject(XSharp.RT.Functions.IVarGet(ToObject(caption), "Size"));
				dwCaptionWidth = (uint)oDimension.Width;
			}
			else if (XSharp.RT.Functions.IsInstanceOfUsual(caption, "ICON"))
			{
				oDimension = welveDor.Functions.bicoGetSize(caption);
				dwCaptionWidth = (uint)oDimension.Width;
			}
			else if (XSharp.RT.Functions.IsInstanceOfUsual(caption, "BCOMPOUNDVALUE"))
			{
				oDimension = (VO.Dimension)ToObject(XSharp.RT.Functions.Send(caption, "GetSize", FromObject(oCaptionFont)));
				dwCaptionWidth = (uint)oDimension.Width;
			}
			else if (XSharp.RT.Functions.IsObject(caption) && XSharp.RT.Functions.IsAccess(ToObject(caption), "SIZE"))
			{
				XSharp.__Usual uSize = XSharp.RT.Functions.IVarGet(ToObject(caption), "Size");
				if (XSharp.RT.Functions.IsInstanceOfUsual(uSize, "DIMENSION") && !XSharp.RT.Functions.Empty(uSize))
				{
					dwCaptionWidth = (uint)XSharp.RT.Functions.IVarGet(ToObject(uSize), "Width");
				}
			}
			if (oCaptionGrid != null)
			{
				if (oCaptionGrid.Style == 9999)
				{
					// Caption and footer grids use style index 4, the data grid uses style index
					// 1.
					iGridOffset = oCaptionGrid.GetWidthOfStyle(4);
				}
				else
				{
					iGridOffset = oCaptionGrid.Width;
				}
				dwCaptionWidth += (uint)System.Math.Max(0, iGridOffset * 2 + oCaptionGrid.OuterSpace.Left + oCaptionGrid.OuterSpace.Right + oCaptionGrid.InnerSpace.Left + oCaptionGrid.InnerSpace.Right);
			}

			// The footer accepts more types than the caption: numbers are measured trimmed, dates
			// and logics in their string form.
			footer = this.Footer;
			if (XSharp.RT.Functions.IsString(footer))
			{
				if ((dwFooterOptions & 0x8u) == 0u)
				{
					dwFooterWidth = (uint)welveDor.Functions.bfntSizeText((string)footer, FromObject(oFooterFont), false, false, 0u, 0).Width;
				}
				else
				{
					if (oRtf == null)
					{
						if (this.oOwner != null)
						{
							oRtf = ToObject(XSharp.RT.Functions.IVarGet(this.oOwner, "RTFInterface"));
							lRtfCreated = false;
						}
						else
						{
							XSharp.__Symbol symRtfClass = (XSharp.__Symbol)this.PropertyGet((XSharp.__Usual)SymRtfInterfaceClass, (XSharp.__Usual)SymRtfDocument);
							oRtf = XSharp.RT.Functions.CreateInstance((XSharp.__Usual)symRtfClass);
							lRtfCreated = true;
						}
					}

					XSharp.RT.Functions.IVarPut(oRtf, "Value", footer);
					XSharp.RT.Functions.IVarPut(oRtf, "Font", FromObject(oFooterFont));

					oDimension = (VO.Dimension)ToObject(XSharp.RT.Functions.Send(FromObject(oRtf), "GetSize", (XSharp.__Usual)false, (XSharp.__Usual)0));
					dwFooterWidth = (uint)oDimension.Width;
				}
			}
			else if (XSharp.RT.Functions.IsNumeric(footer))
			{
				// Example: a footer of 1234 is measured as the text "1234".
				dwFooterWidth = (uint)welveDor.Functions.bfntSizeText(XSharp.RT.Functions.NTrim(footer), FromObject(oFooterFont), false, false, 0u, 0).Width;
			}
			else if (XSharp.RT.Functions.IsDate(footer) || XSharp.RT.Functions.IsLogic(footer))
			{
				dwFooterWidth = (uint)welveDor.Functions.bfntSizeText(XSharp.RT.Functions.AsString(footer), FromObject(oFooterFont), false, false, 0u, 0).Width;
			}
			else if (XSharp.RT.Functions.IsInstanceOfUsual(footer, "BITMAP"))
			{
				oDimension = (VO.Dimension)ToObject(XSharp.RT.Functions.IVarGet(ToObject(footer), "Size"));
				dwFooterWidth = (uint)oDimension.Width;
			}
			else if (XSharp.RT.Functions.IsInstanceOfUsual(footer, "BDIBIMAGE"))
			{
				oDimension = (VO.Dimension)ToObject(XSharp.RT.Functions.IVarGet(ToObject(footer), "Size"));
				dwFooterWidth = (uint)oDimension.Width;
			}
			else if (XSharp.RT.Functions.IsInstanceOfUsual(footer, "ICON"))
			{
				oDimension = welveDor.Functions.bicoGetSize(footer);
				dwFooterWidth = (uint)oDimension.Width;
			}
			else if (XSharp.RT.Functions.IsInstanceOfUsual(footer, "BCOMPOUNDVALUE"))
			{
				oDimension = (VO.Dimension)ToObject(XSharp.RT.Functions.Send(footer, "GetSize", FromObject(oFooterFont)));
				dwFooterWidth = (uint)oDimension.Width;
			}
			else if (XSharp.RT.Functions.IsObject(footer) && XSharp.RT.Functions.IsAccess(ToObject(footer), "SIZE"))
			{
				XSharp.__Usual uSize = XSharp.RT.Functions.IVarGet(ToObject(footer), "Size");
				if (XSharp.RT.Functions.IsInstanceOfUsual(uSize, "DIMENSION") && !XSharp.RT.Functions.Empty(uSize))
				{
					dwFooterWidth = (uint)XSharp.RT.Functions.IVarGet(ToObject(uSize), "Width");
				}
			}
			if (oFooterGrid != null)
			{
				if (oFooterGrid.Style == 9999)
				{
					iGridOffset = oFooterGrid.GetWidthOfStyle(4);
				}
				else
				{
					iGridOffset = oFooterGrid.Width;
				}
				dwFooterWidth += (uint)System.Math.Max(0, iGridOffset * 2 + oFooterGrid.OuterSpace.Left + oFooterGrid.OuterSpace.Right + oFooterGrid.InnerSpace.Left + oFooterGrid.InnerSpace.Right);
			}

			// Own limits win. A zero limit asks the owner, and without an owner it stays 0 and is
			// ignored below.
			dwWidthMin = this.iWidthMin;
			if (dwWidthMin == 0u)
			{
				if (this.oOwner != null)
				{
					dwWidthMin = (uint)XSharp.RT.Functions.Send(FromObject(this.oOwner), "PropertyGet", (XSharp.__Usual)SymColumnWidthMin, (XSharp.__Usual)0);
				}
			}

			dwWidthMax = this.iWidthMax;
			if (dwWidthMax == 0u)
			{
				if (this.oOwner != null)
				{
					dwWidthMax = (uint)XSharp.RT.Functions.Send(FromObject(this.oOwner), "PropertyGet", (XSharp.__Usual)SymColumnWidthMax, (XSharp.__Usual)0);
				}
			}

			// The column width is the widest of data, caption and footer. The minimum is checked
			// first, and the maximum is checked only when the minimum did not apply. A zero limit
			// means none is set here and the owner's property is used instead.
			dwWidth = System.Math.Max(dwDataWidth, System.Math.Max(dwCaptionWidth, dwFooterWidth));
			// Example: widest part 90 with min 50 and max 80 gives 80. With min 100 and max 80 it
			// gives 100, because the maximum is not checked once the minimum applies.
			if (dwWidthMin != 0u && dwWidth < dwWidthMin)
			{
				dwWidth = dwWidthMin;
			}
			else if (dwWidthMax != 0u && dwWidth > dwWidthMax)
			{
				dwWidth = dwWidthMax;
			}
			this.iWidth = dwWidth;

			if (lRtfCreated)
			{
				XSharp.RT.Functions.Send(FromObject(oRtf), "Destroy");
			}
			return this.iWidth;
		}

		/// <summary>
		/// Handles only the data flag here and passes the caption and footer flags to the base
		/// method. A non-logic lData leaves the stored data flag unchanged.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "lCaption", "lData", "lFooter" })]
		public override XSharp.__Usual EnableContextMenu(params XSharp.__Usual[] args)
		{
			XSharp.__Usual lCaption = GetArgument(args, 0);
			XSharp.__Usual lData = GetArgument(args, 1);
			XSharp.__Usual lFooter = GetArgument(args, 2);

			if (XSharp.RT.Functions.IsLogic(lData))
			{
				// Context menu row 2 holds the data area. Its second slot holds the enabled flag
				// and its first slot holds the menu.
				this.auContextMenu[1, 1] = lData;
			}

			return base.EnableContextMenu(lCaption, lFooter);
		}

		/// <summary>
		/// Tests the field rather than the ColorCondition accessor, so no list is created. A list
		/// that exists but is empty also gives false.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual XSharp.__Usual ExistColorConditions(params XSharp.__Usual[] args)
		{
			bool lExist = false;

			if (this.oColorCondition != null && this.oColorCondition.Count > 0)
			{
				lExist = true;
			}
			return (XSharp.__Usual)lExist;
		}

		/// <summary>
		/// Same test for the edit condition list.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual XSharp.__Usual ExistEditConditions(params XSharp.__Usual[] args)
		{
			bool lExist = false;

			if (this.oEditCondition != null && this.oEditCondition.Count > 0)
			{
				lExist = true;
			}
			return (XSharp.__Usual)lExist;
		}

		/// <summary>
		/// Same test for the font condition list.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual XSharp.__Usual ExistFontConditions(params XSharp.__Usual[] args)
		{
			bool lExist = false;

			if (this.oFontCondition != null && this.oFontCondition.Count > 0)
			{
				lExist = true;
			}
			return (XSharp.__Usual)lExist;
		}

		/// <summary>
		/// Same test for the grid condition list.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual XSharp.__Usual ExistGridConditions(params XSharp.__Usual[] args)
		{
			bool lExist = false;

			if (this.oGridCondition != null && this.oGridCondition.Count > 0)
			{
				lExist = true;
			}
			return (XSharp.__Usual)lExist;
		}

		/// <summary>
		/// Same test for the select condition list.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual XSharp.__Usual ExistSelectConditions(params XSharp.__Usual[] args)
		{
			bool lExist = false;

			if (this.oSelectCondition != null && this.oSelectCondition.Count > 0)
			{
				lExist = true;
			}
			return (XSharp.__Usual)lExist;
		}

		/// <summary>
		/// Foreground and background start from the column's DataView and stay null without one.
		/// With conditions, they are passed to the list together with column, row and record.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "iColumn", "uRowNo", "uRecNo" })]
		public virtual XSharp.__Usual GetColorSpec(params XSharp.__Usual[] args)
		{
			XSharp.__Usual iColumn = GetArgument(args, 0);
			XSharp.__Usual uRowNo = GetArgument(args, 1);
			XSharp.__Usual uRecNo = GetArgument(args, 2);
			VO.Color oForeground = null;
			VO.Brush oBackground = null;
			XSharp.__Array aColorSpec;

			if (this.oDataView != null)
			{
				oForeground = this.oDataView.Foreground;
				oBackground = this.oDataView.Background;
			}

			if (this.oColorCondition == null)
			{
				// Without conditions, a six-slot spec is returned that holds only the data view's
				// foreground and background colours.
				aColorSpec = XSharp.RT.Functions.ArrayCreate(6u);
				// AFill with NIL start and count fills all six slots with a null object before the
				// first two are set.
				XSharp.RT.Functions.AFill(aColorSpec, FromObject(null), XSharp.__Usual._NIL, XSharp.__Usual._NIL);
				aColorSpec[0] = FromObject(oForeground);
				aColorSpec[1] = FromObject(oBackground);
			}
			else
			{
				aColorSpec = (XSharp.__Array)this.oColorCondition.GetColorSpec(FromObject(oForeground), FromObject(oBackground), iColumn, uRowNo, uRecNo);
			}
			return (XSharp.__Usual)aColorSpec;
		}

		/// <summary>
		/// Returns NIL when no edit condition list exists, otherwise whatever the list returns for
		/// that cell.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "iColumn", "uRowNo", "uRecNo" })]
		public virtual XSharp.__Usual GetEditSpec(params XSharp.__Usual[] args)
		{
			XSharp.__Usual iColumn = GetArgument(args, 0);
			XSharp.__Usual uRowNo = GetArgument(args, 1);
			XSharp.__Usual uRecNo = GetArgument(args, 2);
			XSharp.__Usual uSpec = default(XSharp.__Usual);

			if (this.oEditCondition != null)
			{
				uSpec = this.oEditCondition.GetEditSpec(iColumn, uRowNo, uRecNo);
			}
			return uSpec;
		}

		/// <summary>
		/// Returns a usual holding null when no font list exists. CalculateHeightOfValue relies on
		/// that null to move on to other fonts.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "iColumn", "uRowNo", "uRecNo" })]
		public virtual XSharp.__Usual GetFontSpec(params XSharp.__Usual[] args)
		{
			XSharp.__Usual iColumn = GetArgument(args, 0);
			XSharp.__Usual uRowNo = GetArgument(args, 1);
			XSharp.__Usual uRecNo = GetArgument(args, 2);
			VO.Font oSpec = null;

			if (this.oFontCondition != null)
			{
				oSpec = (VO.Font)ToObject(this.oFontCondition.GetFontSpec(iColumn, uRowNo, uRecNo));
			}
			return FromObject(oSpec);
		}

		/// <summary>
		/// Returns a usual holding null when no grid condition list exists.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "iColumn", "uRowNo", "uRecNo" })]
		public virtual XSharp.__Usual GetGridSpec(params XSharp.__Usual[] args)
		{
			XSharp.__Usual iColumn = GetArgument(args, 0);
			XSharp.__Usual uRowNo = GetArgument(args, 1);
			XSharp.__Usual uRecNo = GetArgument(args, 2);
			bGrid oSpec = null;

			if (this.oGridCondition != null)
			{
				oSpec = (bGrid)ToObject(this.oGridCondition.GetGridSpec(iColumn, uRowNo, uRecNo));
			}
			return FromObject(oSpec);
		}

		/// <summary>
		/// Takes no record number, unlike the other spec getters, and returns NIL without a list.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "iColumn", "uRowNo" })]
		public virtual XSharp.__Usual GetSelectSpec(params XSharp.__Usual[] args)
		{
			XSharp.__Usual iColumn = GetArgument(args, 0);
			XSharp.__Usual uRowNo = GetArgument(args, 1);
			XSharp.__Usual uSpec = default(XSharp.__Usual);

			if (this.oSelectCondition != null)
			{
				uSpec = this.oSelectCondition.GetSelectSpec(iColumn, uRowNo);
			}
			return uSpec;
		}

		/// <summary>
		/// Example: HeightVariable 0 with ValType "M" gives true, and with "C" false.
		/// HeightVariable 2 gives false for every type.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual bool IsHeightVariable(params XSharp.__Usual[] args)
		{
			bool lHeightVariable = false;

			// HeightVariable 1 forces a variable height. 0 means automatic, which is variable for
			// memo, object and undefined types. Other values mean a fixed height.
			if (this.iValueHeightVariable == 1u)
			{
				lHeightVariable = true;
			}
			else if (this.iValueHeightVariable == 0u && XSharp.Core.Functions.Instr(this.ValType, "MOU"))
			{
				lHeightVariable = true;
			}
			return lHeightVariable;
		}

		/// <summary>
		/// The codeblock and object forms get the server and this column, matching the block built
		/// by the SuspendEmptyValues setter, and must return a logic. Any other non-empty value,
		/// such as a number, gives false.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual bool IsSuspendEmptyValues(params XSharp.__Usual[] args)
		{
			bool lIsSuspendEmpty = false;

			if (XSharp.RT.Functions.Empty(this.uSuspendEmptyValues))
			{
				lIsSuspendEmpty = false;
			}
			else if (XSharp.RT.Functions.IsLogic(this.uSuspendEmptyValues))
			{
				lIsSuspendEmpty = (bool)this.uSuspendEmptyValues;
			}
			else if (XSharp.RT.Functions.IsCodeBlock(this.uSuspendEmptyValues))
			{
				lIsSuspendEmpty = (bool)XSharp.RT.Functions.Eval(this.uSuspendEmptyValues, FromObject(this.oServer), FromObject(this));
			}
			else if (XSharp.RT.Functions.IsObject(this.uSuspendEmptyValues))
			{
				lIsSuspendEmpty = (bool)XSharp.RT.Functions.Send(this.uSuspendEmptyValues, "Eval", FromObject(this.oServer), FromObject(this));
			}
			return lIsSuspendEmpty;
		}

		/// <summary>
		/// A logic EMPTYVALUECONDITION answers the same for every value, while a codeblock or
		/// object is evaluated with the value. Example: with no property set, 0 and an empty string
		/// both count as empty.
		/// </summary>
		public virtual bool IsValueEmpty(XSharp.__Usual uValue)
		{
			bool lIsValueEmpty = false;
			XSharp.__Usual uValueEmpty = this.PropertyGet((XSharp.__Usual)SymEmptyValueCondition);

			if (XSharp.RT.Functions.IsNil(uValueEmpty))
			{
				lIsValueEmpty = XSharp.RT.Functions.Empty(uValue);
			}
			else if (XSharp.RT.Functions.IsLogic(uValueEmpty))
			{
				lIsValueEmpty = (bool)uValueEmpty;
			}
			else if (XSharp.RT.Functions.IsCodeBlock(uValueEmpty))
			{
				lIsValueEmpty = (bool)XSharp.RT.Functions.Eval(uValueEmpty, uValue);
			}
			else if (XSharp.RT.Functions.IsObject(uValueEmpty))
			{
				lIsValueEmpty = (bool)XSharp.RT.Functions.Eval(uValueEmpty, uValue);
			}
			return lIsValueEmpty;
		}

		/// <summary>
		/// Stores an object menu for the data area in the first slot of row 2 and passes the
		/// caption and footer menus to the base. A non-object omnuData leaves the stored menu
		/// unchanged.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "omnuCaption", "omnuData", "omnuFooter" })]
		public override XSharp.__Usual SetContextMenu(params XSharp.__Usual[] args)
		{
			XSharp.__Usual omnuCaption = GetArgument(args, 0);
			XSharp.__Usual omnuData = GetArgument(args, 1);
			XSharp.__Usual omnuFooter = GetArgument(args, 2);

			if (XSharp.RT.Functions.IsObject(omnuData))
			{
				this.auContextMenu[1, 0] = omnuData;
			}

			return base.SetContextMenu(omnuCaption, omnuFooter);
		}

		/// <summary>
		/// Turns a value into display text; every early return skips all later stages.
		/// </summary>
		public virtual string Transform(XSharp.__Usual uValue)
		{
			string cValue = "";
			string cViewDateValues = "";
			uint i;

			// Order matters. Empty-value suppression comes first, then the value transform list,
			// then the logic and date lookups, then the field spec or the defaults.
			if (this.IsSuspendEmptyValues() && this.IsValueEmpty(uValue))
			{
				return this.cViewEmptyValuesAs;
			}

			if (this.iValueTransformListCount != 0u)
			{
				// Example: a list {{"Open", 1}, {"Closed", 2}} maps 2 to "Closed".
				for (i = 1u; i <= this.iValueTransformListCount; i++)
				{
					// The list rows are {display text, value}. The first matching value wins.
					if (this.auValueTransformList[(int)i - 1, 1] == uValue)
					{
						return (string)this.auValueTransformList[(int)i - 1, 0];
					}
				}
			}

			if (XSharp.RT.Functions.IsLogic(uValue))
			{
				if (!XSharp.RT.Functions.Empty(FromObject(this.oOwner)))
				{
					// The owner's VIEWLOGICVALUES array holds {text, logic} rows. With no match,
					// no owner or no array, the logic value falls through to the formatting below.
					XSharp.__Array aLogicValues = (XSharp.__Array)XSharp.RT.Functions.Send(FromObject(this.oOwner), "PropertyGet", (XSharp.__Usual)SymViewLogicValues, (XSharp.__Usual)(XSharp.__Array)null);
					uint iLen = XSharp.RT.Functions.ALen(aLogicValues);

					for (i = 1u; i <= iLen; i++)
					{
						if (XSharp.__Usual.__InexactEquals(aLogicValues[(int)i - 1, 1], uValue))
						{
							return (string)aLogicValues[(int)i - 1, 0];
						}
					}
				}
			}
			else if (XSharp.RT.Functions.IsDate(uValue))
			{
				// The column's own VIEWDATEVALUES wins, and the owner's is asked only when the
				// column's is empty.
				cViewDateValues = (string)this.PropertyGet((XSharp.__Usual)SymViewDateValues, (XSharp.__Usual)"");
				if (XSharp.Core.Functions.SLen(cViewDateValues) == 0u && !XSharp.RT.Functions.Empty(FromObject(this.oOwner)))
				{
					cViewDateValues = (string)XSharp.RT.Functions.Send(FromObject(this.Owner), "PropertyGet", (XSharp.__Usual)SymViewDateValues, (XSharp.__Usual)"");
				}

				if (XSharp.Core.Functions.SLen(cViewDateValues) != 0u)
				{
					return welveDor.Functions.bTransformDate((XSharp.__Date)uValue, cViewDateValues);
				}
			}

			// Strings are right-trimmed before the spec's picture is applied.
			if ((object)this.oFieldSpec != null)
			{
				if (XSharp.RT.Functions.IsString(uValue))
				{
					uValue = (XSharp.__Usual)XSharp.Core.Functions.RTrim((string)uValue);
				}
				cValue = (string)this.oFieldSpec.Transform(uValue);
				if (XSharp.RT.Functions.IsNumeric(uValue))
				{
					// Without a picture, numerics are left-trimmed. With a picture, they are
					// right-trimmed.
					if (XSharp.RT.Functions.Empty(this.oFieldSpec.Picture))
					{
						cValue = XSharp.Core.Functions.LTrim(cValue);
					}
					else
					{
						cValue = XSharp.Core.Functions.RTrim(cValue);
					}
				}
			}
			else
			{
				if (XSharp.RT.Functions.IsString(uValue))
				{
					cValue = XSharp.Core.Functions.RTrim((string)uValue);
				}
				else if (XSharp.RT.Functions.IsNumeric(uValue))
				{
					cValue = XSharp.RT.Functions.NTrim(uValue);
				}
				else if (XSharp.RT.Functions.IsLogic(uValue))
				{
					// A German user language shows J/N, others show Y/N.
					if (VOWin32APILibrary.Functions.PRIMARYLANGID(VOWin32APILibrary.Functions.GetUserDefaultLangID()) == LANG_GERMAN)
					{
						if ((bool)uValue)
						{
							cValue = "J";
						}
						else
						{
							cValue = "N";
						}
					}
					else
					{
						if ((bool)uValue)
						{
							cValue = "Y";
						}
						else
						{
							cValue = "N";
						}
					}
				}
				else if (XSharp.RT.Functions.Empty(uValue))
				{
					// Remaining empty values, such as an empty date or NIL, show as an empty
					// string.
					cValue = "";
				}
				else
				{
					// Anything else uses its runtime string form.
					cValue = XSharp.RT.Functions.AsString(uValue);
				}
			}
			return cValue;
		}

		/// <summary>
		/// Returns true whether or not anything changed. EXPRESSION columns and columns without a
		/// field symbol keep their field number.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual bool UpdateFieldNo(params XSharp.__Usual[] args)
		{
			if (this.symFieldMode == SymField || this.symFieldMode == SymAccess || this.symFieldMode == SymAccessAssign)
			{
				// The field number is refreshed only when the server can resolve a field position
				// by name.
				if (this.symField != default(XSharp.__Symbol) && XSharp.RT.Functions.IsMethod(this.oServer, "FIELDPOS"))
				{
					// The FieldPos result replaces iField as is. A result of 0 or below makes
					// Value and the hyperlabel lookups skip the server.
					this.iField = (int)XSharp.RT.Functions.Send(FromObject(this.oServer), "FieldPos", (XSharp.__Usual)this.symField);
				}
			}
			return true;
		}

		/// <summary>
		/// This handler breaks out of the surrounding begin-sequence when any runtime error occurs.
		/// </summary>
		private sealed class BreakCodeblock : XSharp.Codeblock
		{
			/// <summary>
			/// Declared with zero parameters; any arguments passed to Eval are ignored.
			/// </summary>
			public BreakCodeblock() : base(0)
			{
			}

			public override XSharp.__Usual Eval(params XSharp.__Usual[] args)
			{
				// _Break(NIL) raises the break that ends the enclosing begin-sequence; NIL carries
				// no value with it.
				return XSharp.RT.Functions._Break(XSharp.__Usual._NIL);
			}

			public override string ToString()
			{
				// Gives the block's source form as text.
				return "{|| _Break(NIL)}";
			}
		}
	}
}
