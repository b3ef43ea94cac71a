/*
 * Provides field-level reads, writes and lookups for a data server whose records live in memory:
 * stored rows sit in the two-dimensional auData, indexed by the 1-based iRecNo. Pending edits go
 * to a separate row buffer, auRecord, flagged by lRecordChanged, and auRecordEmpty supplies blank
 * values at end of file. FieldPos turns a number, symbol or string into a 1-based field position,
 * with 0 meaning not found. Every other accessor goes through FieldPos and returns NIL, null or
 * false when the position is 0. FIELDPUT validates a value, copies the current row into the buffer
 * on the first write, re-keys every order and then notifies listeners. Eval and GetLookupTable run
 * their record scans between paired Notify calls.
 */
#pragma warning disable CS0649
#pragma warning disable CS0169
#pragma warning disable CS0114
#pragma warning disable CS1591
#pragma warning disable CS8019

using System;
using XSharp;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

namespace solreTor.bServer
{
    public partial class bArrayServer : VO.DataServer
    {
        /// <summary>
        /// These are notification codes passed to Notify. EVAL_BEGIN and EVAL_END bracket Eval, the
        /// two CONTROL codes bracket GetLookupTable, and NOTIFY_FIELDCHANGE is sent after each
        /// accepted FIELDPUT.
        /// </summary>
        private const int EVAL_BEGIN = 2;
        private const int EVAL_END = 10;
        private const int NOTIFY_CONTROLSEEK = 2;
        private const int NOTIFY_CONTROLPOSITION = 3;
        private const int NOTIFY_FIELDCHANGE = -1;
        /// <summary>
        /// These are the selector values FieldInfo accepts as its first argument; any other value
        /// makes FieldInfo return NIL.
        /// </summary>
        private const int DBS_NAME = 1;
        private const int DBS_TYPE = 2;
        private const int DBS_LEN = 3;
        private const int DBS_DECIMALS = 4;
        private const int DBS_CAPTION = 5;
        /// <summary>
        /// This is passed to OrderInfo to get the current key value; FIELDPUT compares the key from
        /// before an edit with the key after it.
        /// </summary>
        private const int DBOI_KEYVAL = 38;
        /// <summary>
        /// When iDataFormat equals this value, character fields are padded with spaces to their
        /// full declared length on both read and write.
        /// </summary>
        private const int DATAFORMAT_DBASE = 1;

        /// <summary>
        /// Reads a property by name through late binding, so aDataFields entries and their
        /// FieldSpec objects are accessed by member name at run time rather than by static type.
        /// </summary>
        private static __Usual IVarOf(__Usual target, string name)
        {
            return RT.IVarGet(__Usual.ToObject(target), name);
        }

        /// <summary>
        /// dwField is 1-based, as FieldPos returns it; every caller checks it against 0 first,
        /// because 0 would index element -1.
        /// </summary>
        private __Usual DataFieldIVar(uint dwField, string name)
        {
            return IVarOf(aDataFields[(int)dwField - 1], name);
        }

        /// <summary>
        /// Looks up in two steps, first the data field's FieldSpec and then the named property on
        /// it; for example, FieldSpecIVar(3, "Length") reads aDataFields[2]:FieldSpec:Length.
        /// </summary>
        private __Usual FieldSpecIVar(uint dwField, string name)
        {
            return IVarOf(DataFieldIVar(dwField, "FieldSpec"), name);
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { "cbBlock", "uForBlock", "uWhileBlock", "uScope" })]
        public virtual __Usual Eval(params __Usual[] o)
        {
            __Usual uServerBlock;
            __Usual uForBlock;
            __Usual uWhileBlock;
            __Usual uScope;
            bool l = false;
            int x;
            // Arguments are read by position, and any that are missing become NIL.
            x = o == null ? 0 : o.Length;
            uServerBlock = x >= 1 ? o[0] : __Usual._NIL;
            uForBlock = x >= 2 ? o[1] : __Usual._NIL;
            uWhileBlock = x >= 3 ? o[2] : __Usual._NIL;
            uScope = x >= 4 ? o[3] : __Usual._NIL;
            // If Notify(EVAL_BEGIN) does not return true, nothing runs and false is returned;
            // otherwise EVAL_END is sent once the scan finishes.
            if ((bool)Notify(EVAL_BEGIN))
            {
                // A string is compiled into a code block whose parameter is the server; for
                // example, "Server:FieldGet(1)" becomes {|Server| Server:FieldGet(1)}.
                if (RT.IsString(uServerBlock))
                {
                    uServerBlock = RT.Evaluate("{|Server| " + (string)uServerBlock + "}");
                }
                // Because a NIL scope is replaced by false, the condition below is always true
                // here, and the five-argument __Eval is called with dwScope 0 and lScope false
                // unless the caller passes other values.
                if (RT.IsNil(uScope))
                {
                    uScope = false;
                }
                if (!RT.IsNil(uForBlock) || !RT.IsNil(uWhileBlock) || !RT.IsNil(uScope))
                {
                    __Usual ServerForBlock = default;
                    __Usual ServerWhileBlock = default;
                    uint dwScope = 0;
                    bool lScope = false;
                    if (!RT.IsNil(uForBlock))
                    {
                        if (RT.IsString(uForBlock))
                        {
                            ServerForBlock = RT.Evaluate("{|Server| " + (string)uForBlock + "}");
                        }
                        else
                        {
                            ServerForBlock = uForBlock;
                        }
                    }
                    if (!RT.IsNil(uWhileBlock))
                    {
                        if (RT.IsString(uWhileBlock))
                        {
                            ServerWhileBlock = RT.Evaluate("{|Server| " + (string)uWhileBlock + "}");
                        }
                        else
                        {
                            ServerWhileBlock = uWhileBlock;
                        }
                    }
                    if (!RT.IsNil(uScope))
                    {
                        // A numeric scope is taken as a count in dwScope; any other non-NIL value
                        // is cast to logical and stored in lScope.
                        if (RT.IsNumeric(uScope))
                        {
                            dwScope = (uint)uScope;
                        }
                        else
                        {
                            lScope = (bool)uScope;
                        }
                    }
                    // The result of __Eval is cast to logical and becomes the return value of
                    // Eval.
                    l = (bool)__Eval(uServerBlock, ServerForBlock, ServerWhileBlock, dwScope, lScope);
                }
                else
                {
                    l = (bool)__Eval(uServerBlock);
                }
                Notify(EVAL_END);
            }
            return l;
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { "uField" })]
        public override __Usual FIELDGET(params __Usual[] o)
        {
            __Usual uField;
            uint dwField;
            __Usual xData = default;
            string cType;
            int x;
            x = o == null ? 0 : o.Length;
            uField = x < 1 ? __Usual._NIL : o[0];
            // FieldPos returns 0 for an unknown field, in which case xData keeps its default value
            // and is returned unchanged.
            dwField = (uint)FieldPos(uField);
            if (dwField != 0)
            {
                // The value is taken from the first source that applies: the pending edit buffer,
                // then the empty template (at EOF or when there is no data array), then stored row
                // iRecNo.
                if (lRecordChanged)
                {
                    xData = auRecord[(int)dwField - 1];
                }
                else if (AtEof || auData is null)
                {
                    xData = auRecordEmpty[(int)dwField - 1];
                }
                else
                {
                    xData = auData[iRecNo - 1, (int)dwField - 1];
                }
                cType = (string)FieldSpecIVar(dwField, "ValType");
                // A NIL value is replaced by a blank of the field's ValType. For example, an N
                // field with Length 10 and Decimals 2 gets 0 formatted to that width. Types not
                // listed here stay NIL.
                if (__Usual.__InexactEquals(xData, __Usual._NIL))
                {
                    if (cType == "C" || cType == "M")
                    {
                        xData = "";
                    }
                    else if (cType == "D")
                    {
                        xData = default(__Date);
                    }
                    else if (cType == "L")
                    {
                        xData = false;
                    }
                    else if (cType == "N")
                    {
                        xData = RT.FloatFormat((__Float)0, (int)FieldSpecIVar(dwField, "Length"), (int)FieldSpecIVar(dwField, "Decimals"));
                    }
                    else if (cType == "O")
                    {
                        xData = new __Usual((object)null);
                    }
                }
                uint dwLength;
                // In dBase format a short string is right-padded; for example, "ab" in a C field
                // with Length 5 reads as "ab   ".
                if (iDataFormat == DATAFORMAT_DBASE)
                {
                    if (cType == "C")
                    {
                        if (RT.IsString(xData) && Core.SLen((string)xData) < (dwLength = (uint)FieldSpecIVar(dwField, "Length")))
                        {
                            xData = RT.PadR(xData, dwLength, " ");
                        }
                    }
                }
                // Numbers are reformatted to the spec's Length and Decimals on every read,
                // including values that came from the buffer.
                if (cType == "N")
                {
                    if (RT.IsNumeric(xData))
                    {
                        xData = RT.FloatFormat((__Float)xData, (int)FieldSpecIVar(dwField, "Length"), (int)FieldSpecIVar(dwField, "Decimals"));
                    }
                }
                else if (cType == "C")
                {
                    // In any format, a string longer than Length is cut to that length; for
                    // example, "abcdef" with Length 4 reads as "abcd".
                    if (RT.IsString(xData) && Core.SLen((string)xData) > (dwLength = (uint)FieldSpecIVar(dwField, "Length")))
                    {
                        xData = Core.Left((string)xData, dwLength);
                    }
                }
            }
            return xData;
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { "uField" })]
        public override __Usual FieldGetFormatted(params __Usual[] o)
        {
            __Usual uField;
            uint dwField;
            __Usual uRetVal = default;
            int x;
            x = o == null ? 0 : o.Length;
            uField = x < 1 ? __Usual._NIL : o[0];
            // An unknown field returns NIL.
            dwField = (uint)FieldPos(uField);
            if (dwField != 0)
            {
                // This uses the same source order as FIELDGET, but the raw value goes to the field
                // spec's Transform method instead of being typed, padded or trimmed here.
                if (lRecordChanged)
                {
                    uRetVal = RT.Send(DataFieldIVar(dwField, "FieldSpec"), "Transform", auRecord[(int)dwField - 1]);
                }
                else if (AtEof)
                {
                    uRetVal = RT.Send(DataFieldIVar(dwField, "FieldSpec"), "Transform", auRecordEmpty[(int)dwField - 1]);
                }
                else
                {
                    uRetVal = RT.Send(DataFieldIVar(dwField, "FieldSpec"), "Transform", auData[iRecNo - 1, (int)dwField - 1]);
                }
            }
            return uRetVal;
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { "uField" })]
        public override __Usual FieldHyperLabel(params __Usual[] o)
        {
            __Usual uField;
            uint dwField;
            HyperLabel oHyperLabel = null;
            int x;
            x = o == null ? 0 : o.Length;
            uField = x < 1 ? __Usual._NIL : o[0];
            dwField = (uint)FieldPos(uField);
            if (dwField != 0)
            {
                // The HyperLabel property is cast to HyperLabel; for an unknown field, a usual
                // wrapping null is returned.
                oHyperLabel = (HyperLabel)__Usual.ToObject(DataFieldIVar(dwField, "HyperLabel"));
            }
            return new __Usual((object)oHyperLabel);
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { "iInfoType", "uField", "uValueNew" })]
        public virtual __Usual FieldInfo(params __Usual[] o)
        {
            __Usual uType;
            __Usual uField;
            __Usual uValueNew;
            uint dwField;
            __Usual uRetVal = default;
            int x;
            x = o == null ? 0 : o.Length;
            uType = x >= 1 ? o[0] : __Usual._NIL;
            uField = x >= 2 ? o[1] : __Usual._NIL;
            uValueNew = x >= 3 ? o[2] : __Usual._NIL;
            // An unknown field, or a selector that matches no DBS_ value, leaves uRetVal as NIL.
            dwField = (uint)FieldPos(uField);
            if (dwField != 0)
            {
                // Selectors are compared with inexact equality, and each maps to one property; for
                // example, DBS_LEN returns FieldSpec:Length and DBS_CAPTION returns
                // HyperLabel:Caption.
                if (__Usual.__InexactEquals(uType, DBS_CAPTION))
                {
                    uRetVal = IVarOf(DataFieldIVar(dwField, "HyperLabel"), "Caption");
                }
                else if (__Usual.__InexactEquals(uType, DBS_DECIMALS))
                {
                    uRetVal = FieldSpecIVar(dwField, "Decimals");
                }
                else if (__Usual.__InexactEquals(uType, DBS_LEN))
                {
                    uRetVal = FieldSpecIVar(dwField, "Length");
                }
                else if (__Usual.__InexactEquals(uType, DBS_NAME))
                {
                    uRetVal = DataFieldIVar(dwField, "Name");
                }
                else if (__Usual.__InexactEquals(uType, DBS_TYPE))
                {
                    uRetVal = FieldSpecIVar(dwField, "ValType");
                }
            }
            return uRetVal;
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { "uField" })]
        public override __Usual FieldPos(params __Usual[] o)
        {
            __Usual uField;
            uint dwField = 0;
            __Symbol symField;
            int x;
            x = o == null ? 0 : o.Length;
            uField = x >= 1 ? o[0] : __Usual._NIL;
            // A number is accepted only within 1..wFieldCount; 0, a negative number or a number
            // past the last field gives 0.
            if (RT.IsNumeric(uField))
            {
                if (uField > 0 && uField <= wFieldCount)
                {
                    dwField = (uint)uField;
                }
            }
            else if (RT.IsSymbol(uField))
            {
                // A symbol is looked up by scanning aDataFields for the first entry whose
                // HyperLabel:NameSym matches it; AScan returns that 1-based index, or 0 if none
                // matches.
                symField = (__Symbol)uField;
                dwField = RT.AScan(aDataFields, new __Usual((object)new CodeBlock(new Mapper<__Usual, __Usual>(oDataField => __Usual.__InexactEquals(IVarOf(IVarOf(oDataField, "HyperLabel"), "NameSym"), symField)), " {|oDataField| oDataField:HyperLabel:NameSym=symField}")));
            }
            else if (RT.IsString(uField))
            {
                // A string is first converted to a symbol and then compared with == instead of the
                // inexact = used for symbols. Values of any other type return 0.
                symField = RT.String2Symbol((string)uField);
                dwField = RT.AScan(aDataFields, new __Usual((object)new CodeBlock(new Mapper<__Usual, __Usual>(oDataField => IVarOf(IVarOf(oDataField, "HyperLabel"), "NameSym") == symField), " {|oDataField| oDataField:HyperLabel:NameSym==symField}")));
            }
            return dwField;
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { "uField", "uValue" })]
        public override __Usual FIELDPUT(params __Usual[] o)
        {
            __Usual uField;
            __Usual uValue;
            __Usual uValueNew;
            uint dwField;
            string cType;
            uint dwN;
            int x;
            x = o == null ? 0 : o.Length;
            uField = x >= 1 ? o[0] : __Usual._NIL;
            uValue = x >= 2 ? o[1] : __Usual._NIL;
            // On a read-only server the write is ignored, but the passed value is still returned.
            if (!lReadOnly)
            {
                dwField = (uint)FieldPos(uField);
                if (dwField != 0)
                {
                    cType = (string)FieldSpecIVar(dwField, "ValType");
                    // For character values, dBase format forces the value to exactly Length by
                    // padding or cutting ("ab" with Length 5 becomes "ab   "). Other formats only
                    // cut longer strings.
                    if (cType == "C" && RT.IsString(uValue))
                    {
                        uint dwLength;
                        dwLength = (uint)FieldSpecIVar(dwField, "Length");
                        if (iDataFormat == DATAFORMAT_DBASE)
                        {
                            uValueNew = Core.Left((string)uValue + Core.Space(dwLength), dwLength);
                        }
                        else if (Core.SLen((string)uValue) > dwLength)
                        {
                            uValueNew = Core.Left((string)uValue, dwLength);
                        }
                        else
                        {
                            uValueNew = uValue;
                        }
                    }
                    else if (cType == "N" && RT.IsNumeric(uValue))
                    {
                        // A numeric field with decimals is formatted to its Length and Decimals.
                        // With no decimals the value is converted with Integer, which truncates,
                        // so 3.7 is stored as 3.
                        if (FieldSpecIVar(dwField, "Decimals") > 0)
                        {
                            uValueNew = RT.FloatFormat((__Float)uValue, (int)FieldSpecIVar(dwField, "Length"), (int)FieldSpecIVar(dwField, "Decimals"));
                        }
                        else
                        {
                            uValueNew = RT.Integer(uValue);
                        }
                    }
                    else
                    {
                        uValueNew = uValue;
                    }
                    __Usual uOrderValueOld = default;
                    // Nothing is stored unless FieldValidate accepts the adjusted value, not the
                    // original uValue.
                    if ((bool)FieldValidate(dwField, uValueNew))
                    {
                        // The active order's key is read before the change so that a changed key
                        // can be detected after the write.
                        if (iOrderNo != 0)
                        {
                            uOrderValueOld = OrderInfo(DBOI_KEYVAL, __Usual._NIL, iOrderNo);
                        }
                        // On the first write to a record, the buffer is created as a copy: of the
                        // empty template at EOF, or of the current row otherwise. The edit
                        // therefore changes the copy, not auData.
                        if (auRecord is null)
                        {
                            if (AtEof)
                            {
                                auRecord = RT.AClone(auRecordEmpty);
                            }
                            else
                            {
                                auRecord = RT.AClone((__Array)auData[iRecNo - 1]);
                            }
                        }
                        auRecord[(int)dwField - 1] = uValueNew;
                        lRecordChanged = true;
                        // For every order, this record's key is removed and re-added, with the new
                        // key read through OrderInfo so that it reflects the buffered value.
                        for (dwN = 1; dwN <= iOrderCount; dwN++)
                        {
                            OrderKeyDel(dwN, iRecNo);
                            OrderKeyAdd(dwN, OrderInfo(DBOI_KEYVAL, __Usual._NIL, dwN), iRecNo);
                        }
                        if (iOrderNo != 0)
                        {
                            __Usual uOrderValueNew;
                            uOrderValueNew = OrderInfo(DBOI_KEYVAL, __Usual._NIL, iOrderNo);
                            // Only when the active order's key changed is element 5 of that
                            // order's auOrder entry reset from OrderKeyNoToRecord.
                            if (!(uOrderValueOld == uOrderValueNew))
                            {
                                auOrder[(int)iOrderNo - 1, 5] = OrderKeyNoToRecord(iOrderNo, iRecNo);
                            }
                        }
                        // Listeners are told which field changed through that field's NameSym.
                        Notify(NOTIFY_FIELDCHANGE, DataFieldIVar(dwField, "NameSym"));
                    }
                }
            }
            return uValue;
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { "uField" })]
        public override __Usual FieldSpec(params __Usual[] o)
        {
            __Usual uField;
            uint dwField;
            VO.FieldSpec oFieldSpec = null;
            int x;
            x = o == null ? 0 : o.Length;
            uField = x < 1 ? __Usual._NIL : o[0];
            dwField = (uint)FieldPos(uField);
            if (dwField != 0)
            {
                // The FieldSpec property is cast to VO.FieldSpec; for an unknown field, a usual
                // wrapping null is returned.
                oFieldSpec = (VO.FieldSpec)__Usual.ToObject(DataFieldIVar(dwField, "FieldSpec"));
            }
            return new __Usual((object)oFieldSpec);
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { "uField" })]
        public override __Usual FieldSym(params __Usual[] o)
        {
            __Usual uField;
            uint dwField;
            __Symbol symField = default;
            int x;
            x = o == null ? 0 : o.Length;
            uField = x >= 1 ? o[0] : __Usual._NIL;
            dwField = (uint)FieldPos(uField);
            if (dwField != 0)
            {
                // For an unknown field, the default symbol is returned.
                symField = (__Symbol)DataFieldIVar(dwField, "NameSym");
            }
            return symField;
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { "uField", "uValue" })]
        public override __Usual FieldValidate(params __Usual[] o)
        {
            __Usual uField;
            __Usual uValue;
            uint dwField;
            bool lRetVal = false;
            int x;
            x = o == null ? 0 : o.Length;
            uField = x >= 1 ? o[0] : __Usual._NIL;
            uValue = x >= 2 ? o[1] : __Usual._NIL;
            dwField = (uint)FieldPos(uField);
            if (dwField != 0)
            {
                // A memo field accepts an array without further checks; every other case is passed
                // to the base DataServer validation. An unknown field returns false.
                if (FieldSpecIVar(dwField, "ValType") == (__Usual)"M" && RT.IsArray(uValue))
                {
                    lRetVal = true;
                }
                else
                {
                    lRetVal = (bool)base.FieldValidate(dwField, uValue);
                }
            }
            return lRetVal;
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public override __Usual FLOCK(params __Usual[] o)
        {
            // Always reports success without taking any lock.
            return true;
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { "iMaxRows", "uField1", "uField2", "uSearchValue" })]
        public virtual __Usual GetLookupTable(params __Usual[] o)
        {
            __Usual uMaxRows;
            __Usual uField1;
            __Usual uField2;
            __Usual uSearchValue;
            __Array auResult;
            int x;
            x = o == null ? 0 : o.Length;
            uMaxRows = x >= 1 ? o[0] : __Usual._NIL;
            uField1 = x >= 2 ? o[1] : __Usual._NIL;
            uField2 = x >= 3 ? o[2] : __Usual._NIL;
            uSearchValue = x >= 4 ? o[3] : __Usual._NIL;
            // The result starts empty. Every early return, and any exception caught below, hands
            // back whatever was collected up to that point.
            auResult = new __Array(new __Usual[0]);
            lErrorFlag = false;
            try
            {
                // The row limit defaults to 100 when it is not numeric and is capped at 32767.
                if (!RT.IsNumeric(uMaxRows))
                {
                    uMaxRows = 100;
                }
                else if (uMaxRows > 32767)
                {
                    uMaxRows = 32767;
                }
                // The fields default to positions 1 and 2. Names are resolved to positions, and an
                // unknown name becomes 0, for which FieldGet returns its default value.
                if (RT.IsNil(uField1))
                {
                    uField1 = 1;
                }
                else if (RT.IsSymbol(uField1) || RT.IsString(uField1))
                {
                    uField1 = FieldPos(uField1);
                }
                if (RT.IsNil(uField2))
                {
                    uField2 = 2;
                }
                else if (RT.IsSymbol(uField2) || RT.IsString(uField2))
                {
                    uField2 = FieldPos(uField2);
                }
                // If NOTIFY_CONTROLSEEK does not return true, the method exits before Commit, Seek
                // or any scan.
                if (!(bool)Notify(NOTIFY_CONTROLSEEK))
                {
                    return auResult;
                }
                Commit();
                // With a search value, a failed Seek still sends NOTIFY_CONTROLPOSITION and
                // returns the empty array.
                if (!RT.IsNil(uSearchValue) && !(bool)Seek(uSearchValue, false))
                {
                    Notify(NOTIFY_CONTROLPOSITION);
                    return auResult;
                }
                // Each visited record appends the pair {FieldGet(uField1), FieldGet(uField2)};
                // uMaxRows takes the scope position, so it limits how many records the scan
                // visits.
                __Eval(
                    new __Usual((object)new CodeBlock(new Mapper<__Usual, __Usual>(Server => RT.AAdd(auResult, (__Usual)new __Array(new __Usual[] { RT.Send(Server, "FieldGet", uField1), RT.Send(Server, "FieldGet", uField2) }))), " {|Server| AAdd(auResult, {Server:FieldGet(uField1), Server:FieldGet(uField2)})}")),
                    __Usual._NIL, __Usual._NIL, uMaxRows, true, false, false
                );
                // Sent after the scan because the scan moves the record position.
                Notify(NOTIFY_CONTROLPOSITION);
            }
            catch (Exception)
            {
            }
            return auResult;
        }
    }
}
