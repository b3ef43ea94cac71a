/*
 * Keeps the browser's display in step after a field of the server's current record changes. If
 * record groups exist, the record is first re-filed when its group value no longer matches its
 * group. The method then finds the record's visible row. An off-screen record, or a change that
 * touches the index key or filter, leads to a refresh, and a changed row height redraws from that
 * row down. Otherwise the named field's cached cell is rewritten, other columns and the row header
 * are re-checked, and the whole line or just that cell is redrawn.
 */
using XSharp;
using VO;

namespace solreTor.bBrowser
{
    public partial class bBrowser : CustomControl
    {
        // Actualiza los datos de un campo de la linea actual del servidor, las lineas afectadas, o la cabecera
        // uDescription -> field symbol, or {Server, Field}
        [XSharp.Internal.ClipperCallingConvention(new string[] { "iNotifyName", "uDescription" })]
        public virtual __Usual NotifyFieldChange(params __Usual[] args)
        {
            // Each constant is a single bit of iFlags (2^6, 2^14 and 2^18), so every test below
            // masks one mode on its own.
            const uint browserListLineHeight = 64u;
            const uint browserTree = 16384u;
            const uint browserFilter = 262144u;

            // Only the second argument is read. When it is missing, uDescription is NIL, which
            // Empty treats as empty, so the call takes the no-field branch and the whole visible
            // line is refreshed.
            int nArgs = args == null ? 0 : args.Length;
            __Usual uDescription = nArgs < 2 ? __Usual._NIL : args[1];

            // These symbols select modes for Refresh and Redraw, and symStable is compared with
            // symFieldChangeMode.
            __Symbol symRefreshBuffer = new __Symbol("_REFRESHBUFFER");
            __Symbol symFromLine = new __Symbol("_FROMLINE");
            __Symbol symLine = new __Symbol("_LINE");
            __Symbol symCell = new __Symbol("_CELL");
            __Symbol symFreeze = new __Symbol("_FREEZE");
            __Symbol symDynamic = new __Symbol("_DYNAMIC");
            __Symbol symStable = new __Symbol("_STABLE");

            // lRefresh is set when the changed field name occurs in the index key, order or filter
            // text. lContinue is set when any cached attribute other than the named cell changed,
            // which turns the final single-cell redraw into a whole-line redraw.
            bool lRefresh = false;
            bool lContinue = false;
            __Array aLoops = null;
            bViewStyle oViewStyle = null;
            __Usual uGroupValue = __Usual._NIL;
            bRecordGroupItem oRecordItem;
            bRecordGroupLevel oRecordLevel;
            bDataColumn oField;

            // Paired with EndSequence before the return, so the whole update runs between the two
            // calls.
            BeginSequence();

            bool lRecordGroups = ExistRecordGroups();
            if (lRecordGroups)
            {
                // Looks up the group item for the record the server is positioned on now, before
                // any repositioning later in the method.
                oRecordItem = oRecordGroup.ItemList.ItemFromRecNo(XSharp.RT.Functions.IVarGet(oServer, "RecNo"), 1u);
                if (oRecordItem != null)
                {
                    if (oRecordItem.Level != null)
                    {
                        // The group value comes from the item's own level or, failing that, from
                        // its parent's level. When neither exists, uGroupValue stays NIL, and the
                        // test below then removes the item.
                        uGroupValue = oRecordItem.Level.GroupValue;
                    }
                    else if (!XSharp.RT.Functions.Empty(oRecordItem.Parent) &&
                        !XSharp.RT.Functions.Empty(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oRecordItem.Parent), "Level")))
                    {
                        uGroupValue = XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oRecordItem.Parent), "Level")), "GroupValue");
                    }
                    // The item leaves its group when its value is empty, when no group value was
                    // found, or when the two differ. For example, an item holding "B" under a
                    // level grouped on "A" is removed and the groups are re-evaluated.
                    if (XSharp.RT.Functions.Empty(oRecordItem.Value) || XSharp.RT.Functions.IsNil(uGroupValue) || !(oRecordItem.Value == uGroupValue))
                    {
                        oRecordGroup.RemoveItemFromGroup(XSharp.RT.Functions.IVarGet(oServer, "RecNo"));
                        oRecordGroup.Eval(0xF0000000u);
                    }
                }
                // Runs whenever record groups exist, whether or not the item was moved.
                oRecordGroup.ExpandItemFromRecord();
            }

            // uRecNo is the record to show and to restore at the end. nPos is its 1-based row
            // among the visible rows, and 0 means the record is not shown.
            __Usual uRecNo = XSharp.RT.Functions.IVarGet(oServer, "RecNo");
            int nPos = (int)GetVisiblePosFromRecNo(uRecNo);
            if (nPos == 0)
            {
                // no esta la linea en la pantalla
                Refresh(true);
            }
            else if (XSharp.RT.Functions.Empty(uDescription))
            {
                // refrescar toda la pantalla, (no se indica server field)
                if ((iFlags & browserTree) > 0u ||
                    ((iFlags & browserFilter) > 0u && !XSharp.RT.Functions.Empty(XSharp.RT.Functions.IVarGet(oServer, "Filter"))))
                {
                    // No field is named, so the method cannot tell whether the key or filter was
                    // affected. In tree mode, or with the filter flag set and a filter active, the
                    // buffer is refreshed as a whole.
                    Refresh(symRefreshBuffer);
                }
                else if ((iFlags & browserListLineHeight) > 0u && __Usual.__InexactNotEquals(GetRowHeight(), auRecord[nPos - 1, 2]))
                {
                    // The buffer row is uFirstRow + nPos - 1. For example, uFirstRow 100 and
                    // visible row 3 give row 102.
                    CacheUpdate(__Usual._NIL, __Usual._NIL, uFirstRow + (__Usual)nPos - (__Usual)1, 1, 57u);
                    Redraw(symFromLine, __Usual._NIL, nPos);
                }
                else
                {
                    // Height is unchanged, so only this one line is re-cached and redrawn.
                    CacheUpdate(__Usual._NIL, __Usual._NIL, uFirstRow + (__Usual)nPos - (__Usual)1, 1, 1u);
                    Redraw(symLine, __Usual._NIL, uFirstRow + (__Usual)nPos - (__Usual)1, uRecNo);
                }
            }
            else
            {
                object oNotifyServer;
                __Symbol sFilter;
                // A two-element array names another server and its field. A bare symbol means a
                // field of the browser's own server.
                if (XSharp.RT.Functions.IsArray(uDescription))
                {
                    oNotifyServer = __Usual.ToObject(((__Array)uDescription)[0]);
                    sFilter = (__Symbol)((__Array)uDescription)[1];
                }
                else
                {
                    oNotifyServer = oServer;
                    sFilter = (__Symbol)uDescription;
                }
                // aChange collects the expression texts whose result a field change could alter:
                // the index key and first order info in tree mode, and the filter string.
                __Array aChange = new __Array(new __Usual[0]);
                if ((iFlags & browserTree) != 0u)
                {
                    XSharp.RT.Functions.AAdd(aChange, XSharp.RT.Functions.Send(new __Usual((object)oServer), "IndexKey"));
                    XSharp.RT.Functions.AAdd(aChange, XSharp.RT.Functions.Send(new __Usual((object)oServer), "OrderInfo", 1));
                }
                // The filter is added only when it is a non-empty string, because each entry is
                // later cast to string.
                if ((iFlags & browserFilter) > 0u && !XSharp.RT.Functions.Empty(XSharp.RT.Functions.IVarGet(oServer, "Filter")) &&
                    XSharp.RT.Functions.IsString(XSharp.RT.Functions.IVarGet(oServer, "Filter")))
                {
                    XSharp.RT.Functions.AAdd(aChange, XSharp.RT.Functions.IVarGet(oServer, "Filter"));
                }
                if (!XSharp.RT.Functions.Empty(aChange))
                {
                    int nCount = (int)XSharp.RT.Functions.ALen(aChange);
                    for (int dwAt = 1; dwAt <= nCount; dwAt++)
                    {
                        // The text is upper-cased before the field name is searched for in it.
                        string cAux = XSharp.Core.Functions.Upper((string)aChange[dwAt - 1]);
                        if (!XSharp.RT.Functions.Empty(cAux))
                        {
                            uint dwSLen = XSharp.Core.Functions.SLen(cAux);
                            // Stuff swaps one character for one, so the length stays dwSLen and
                            // later positions stay valid.
                            for (uint dwPos = 1u; dwPos <= dwSLen; dwPos++)
                            {
                                string cChr = XSharp.Core.Functions.CharPos(cAux, dwPos);
                                // Operators, brackets and quotes become "~", so that a field name
                                // stands apart from its neighbours. For example, "CUSTNO>5"
                                // becomes "CUSTNO~5".
                                if (XSharp.Core.Functions.Instr(cChr, "()[]+-*\\,.:$%#!<>='\""))
                                {
                                    cAux = XSharp.Core.Functions.Stuff(cAux, dwPos, 1u, "~");
                                }
                            }
                            // At searches for the field's name as a plain substring of the masked
                            // text. Any position other than 0 means the expression may depend on
                            // the field.
                            lRefresh = XSharp.Core.Functions.At(XSharp.RT.Functions.Symbol2String(sFilter), cAux) != 0u;
                            if (lRefresh)
                            {
                                // In stable mode the refresh is held back, and lFieldChanged
                                // records the change for later handling.
                                if (symFieldChangeMode == symStable)
                                {
                                    // No hay que lanzar la notificacion, marcar el cambio por si es necesario despues
                                    lFieldChanged = true;
                                    lRefresh = false;
                                }
                                // The loop stops at the first expression that matches, whichever
                                // mode applies.
                                break;
                            }
                        }
                    }
                }

                // A change to a key or filter field can move or hide the record, so a full refresh
                // is done instead of a cell update.
                if (lRefresh)
                {
                    Refresh(true);
                }
                else if ((iFlags & browserListLineHeight) > 0u && __Usual.__InexactNotEquals(GetRowHeight(), auRecord[nPos - 1, 2]))
                {
                    CacheUpdate(__Usual._NIL, __Usual._NIL, uFirstRow + (__Usual)nPos - (__Usual)1, 1, 57u);
                    Redraw(symFromLine, __Usual._NIL, nPos);
                }
                else
                {
                    // Se ha de regrabrar la linea porque puede que la linea ya no se encuentre donde estaba antes.
                    if (__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(oServer, "RecNo"), auRecord[nPos - 1, 0]))
                    {
                        // Column 0 of auRecord holds the row's record number. The server is moved
                        // there so that the values and specs read below belong to that row. The
                        // original record is restored near the end.
                        XSharp.RT.Functions.Send(new __Usual((object)oServer), "Goto", auRecord[nPos - 1, 0]);
                    }
                    // Finds the first open column bound to the notifying server object (compared
                    // by reference) and to the field symbol. iColumn is 1-based, and 0 means no
                    // such column.
                    int iColumn = 0;
                    for (int nCol = 1; nCol <= iColumnOpenCount; nCol++)
                    {
                        oField = (bDataColumn)__Usual.ToObject(aoColumnOpen[nCol - 1]);
                        if ((object)oField.Server == oNotifyServer && oField.FieldSym == sFilter)
                        {
                            iColumn = nCol;
                            break;
                        }
                    }
                    // A frozen column takes precedence over the scrolling range. A column that is
                    // not found, or lies outside iFirstColumn..iLastColumn, gets no direct cell
                    // update.
                    __Symbol symFieldChange;
                    if (iColumn == 0)
                        symFieldChange = default(__Symbol);
                    else if (iFreeze > 0 && iColumn <= iFreeze)
                        symFieldChange = symFreeze;
                    else if (iColumn >= iFirstColumn && iColumn <= iLastColumn)
                        symFieldChange = symDynamic;
                    else
                        symFieldChange = default(__Symbol);

                    if (symFieldChange != default(__Symbol))
                    {
                        // A cached cell keeps slots 0 (raw value), 1 (transformed text), 3
                        // (color), 4 (font), 5 (selection) and 6 (grid). Slot 2 is left as it was.
                        oField = (bDataColumn)__Usual.ToObject(aoColumnOpen[iColumn - 1]);
                        __Usual uValue = oField.Value;
                        // actualiza el data
                        if (symFieldChange == symFreeze)
                        {
                            // auFreeze is indexed from the first column, so column 2 uses index 1.
                            auFreeze[new int[] { iColumn - 1, nPos - 1, 0 }] = uValue;
                            auFreeze[new int[] { iColumn - 1, nPos - 1, 1 }] = oField.Transform(uValue);
                            auFreeze[new int[] { iColumn - 1, nPos - 1, 3 }] = oField.GetColorSpec(iColumn, auRecord[nPos - 1, 4], auRecord[nPos - 1, 0]);
                            auFreeze[new int[] { iColumn - 1, nPos - 1, 4 }] = oField.GetFontSpec(iColumn, auRecord[nPos - 1, 4], auRecord[nPos - 1, 0]);
                            auFreeze[new int[] { iColumn - 1, nPos - 1, 5 }] = IsCellSelected(iColumn, auRecord[nPos - 1, 4], auRecord[nPos - 1, 0]);
                            auFreeze[new int[] { iColumn - 1, nPos - 1, 6 }] = oField.GetGridSpec(iColumn, auRecord[nPos - 1, 4], auRecord[nPos - 1, 0]);
                        }
                        else
                        {
                            // auData starts at iFirstColumn. For example, with iFirstColumn 4,
                            // column 6 is stored at index 2.
                            auData[new int[] { iColumn - iFirstColumn, nPos - 1, 0 }] = uValue;
                            auData[new int[] { iColumn - iFirstColumn, nPos - 1, 1 }] = oField.Transform(uValue);
                            auData[new int[] { iColumn - iFirstColumn, nPos - 1, 3 }] = oField.GetColorSpec(iColumn, auRecord[nPos - 1, 4], auRecord[nPos - 1, 0]);
                            auData[new int[] { iColumn - iFirstColumn, nPos - 1, 4 }] = oField.GetFontSpec(iColumn, auRecord[nPos - 1, 4], auRecord[nPos - 1, 0]);
                            auData[new int[] { iColumn - iFirstColumn, nPos - 1, 5 }] = IsCellSelected(iColumn, auRecord[nPos - 1, 4], auRecord[nPos - 1, 0]);
                            auData[new int[] { iColumn - iFirstColumn, nPos - 1, 6 }] = oField.GetGridSpec(iColumn, auRecord[nPos - 1, 4], auRecord[nPos - 1, 0]);
                        }
                    }

                    // Busco el resto de celdas que puedan depender de la actualizacion
                    int nLoops = GetColumnLoops(ref aLoops);
                    for (int nLoop = 1; nLoop <= nLoops; nLoop++)
                    {
                        for (int nCol = (int)aLoops[nLoop - 1, 0]; (__Usual)nCol <= aLoops[nLoop - 1, 1]; nCol++)
                        {
                            // The named column was already fully rewritten above, so it is skipped
                            // here.
                            if (nCol != iColumn)
                            {
                                oField = (bDataColumn)__Usual.ToObject(aoColumnOpen[nCol - 1]);
                                // Only columns with an expression are re-evaluated, because their
                                // value may depend on the changed field. The new value and its
                                // text replace the cached ones only when the value differs.
                                if (!XSharp.RT.Functions.Empty(oField.Expression))
                                {
                                    // cambiar contenido
                                    __Usual uValue;
                                    if (nLoop == 1 && iFreeze > 0)
                                        uValue = auFreeze[new int[] { nCol - 1, nPos - 1, 0 }];
                                    else
                                        uValue = auData[new int[] { nCol - iFirstColumn, nPos - 1, 0 }];
                                    __Usual uVar = oField.Value;
                                    if (!(uVar == uValue))
                                    {
                                        if (nLoop == 1 && iFreeze > 0)
                                        {
                                            auFreeze[new int[] { nCol - 1, nPos - 1, 0 }] = uVar;
                                            auFreeze[new int[] { nCol - 1, nPos - 1, 1 }] = oField.Transform(uVar);
                                        }
                                        else
                                        {
                                            auData[new int[] { nCol - iFirstColumn, nPos - 1, 0 }] = uVar;
                                            auData[new int[] { nCol - iFirstColumn, nPos - 1, 1 }] = oField.Transform(uVar);
                                        }
                                        lContinue = true;
                                    }
                                }

                                // Color, font, selection and grid are re-checked for every other
                                // column in the ranges, since any of them can depend on the
                                // changed field.
                                __Array aColorOld;
                                if (nLoop == 1 && iFreeze > 0)
                                    aColorOld = (__Array)auFreeze[new int[] { nCol - 1, nPos - 1, 3 }];
                                else
                                    aColorOld = (__Array)auData[new int[] { nCol - iFirstColumn, nPos - 1, 3 }];
                                __Array aColorNew = (__Array)oField.GetColorSpec(nCol, auRecord[nPos - 1, 4], auRecord[nPos - 1, 0]);
                                // A nonzero result from bArrayCompare is taken as a difference,
                                // which rewrites the slot and forces a whole-line redraw.
                                if (welveDor.Functions.bArrayCompare(aColorNew, aColorOld, __Usual._NIL, __Usual._NIL) != 0u)
                                {
                                    if (nLoop == 1 && iFreeze > 0)
                                        auFreeze[new int[] { nCol - 1, nPos - 1, 3 }] = (__Usual)aColorNew;
                                    else
                                        auData[new int[] { nCol - iFirstColumn, nPos - 1, 3 }] = (__Usual)aColorNew;
                                    lContinue = true;
                                }

                                Font oFontOld;
                                if (nLoop == 1 && iFreeze > 0)
                                    oFontOld = (Font)__Usual.ToObject(auFreeze[new int[] { nCol - 1, nPos - 1, 4 }]);
                                else
                                    oFontOld = (Font)__Usual.ToObject(auData[new int[] { nCol - iFirstColumn, nPos - 1, 4 }]);
                                Font oFontNew = (Font)__Usual.ToObject(oField.GetFontSpec(nCol, auRecord[nPos - 1, 4], auRecord[nPos - 1, 0]));
                                // Fonts are compared by reference, so a new Font object with the
                                // same settings still counts as a change.
                                if ((object)oFontNew != (object)oFontOld)
                                {
                                    if (nLoop == 1 && iFreeze > 0)
                                        auFreeze[new int[] { nCol - 1, nPos - 1, 4 }] = new __Usual((object)oFontNew);
                                    else
                                        auData[new int[] { nCol - iFirstColumn, nPos - 1, 4 }] = new __Usual((object)oFontNew);
                                    lContinue = true;
                                }

                                bool lSelectedOld;
                                if (nLoop == 1 && iFreeze > 0)
                                    lSelectedOld = (bool)auFreeze[new int[] { nCol - 1, nPos - 1, 5 }];
                                else
                                    lSelectedOld = (bool)auData[new int[] { nCol - iFirstColumn, nPos - 1, 5 }];
                                bool lSelectedNew = IsCellSelected(nCol, auRecord[nPos - 1, 4], auRecord[nPos - 1, 0]);
                                if (lSelectedNew != lSelectedOld)
                                {
                                    if (nLoop == 1 && iFreeze > 0)
                                        auFreeze[new int[] { nCol - 1, nPos - 1, 5 }] = lSelectedNew;
                                    else
                                        auData[new int[] { nCol - iFirstColumn, nPos - 1, 5 }] = lSelectedNew;
                                    lContinue = true;
                                }

                                bGrid oGridOld;
                                if (nLoop == 1 && iFreeze > 0)
                                    oGridOld = (bGrid)__Usual.ToObject(auFreeze[new int[] { nCol - 1, nPos - 1, 6 }]);
                                else
                                    oGridOld = (bGrid)__Usual.ToObject(auData[new int[] { nCol - iFirstColumn, nPos - 1, 6 }]);
                                bGrid oGridNew = (bGrid)__Usual.ToObject(oField.GetGridSpec(nCol, auRecord[nPos - 1, 4], auRecord[nPos - 1, 0]));
                                // Grids are compared by reference, the same way as fonts.
                                if ((object)oGridNew != (object)oGridOld)
                                {
                                    if (nLoop == 1 && iFreeze > 0)
                                        auFreeze[new int[] { nCol - 1, nPos - 1, 6 }] = new __Usual((object)oGridNew);
                                    else
                                        auData[new int[] { nCol - iFirstColumn, nPos - 1, 6 }] = new __Usual((object)oGridNew);
                                    lContinue = true;
                                }
                            }
                        }
                    }

                    if (lRecordGroups)
                    {
                        // Column 6 of auRecord holds the row's group item. For a nested item, the
                        // SubGroupView of the level above styles the row header. For example, an
                        // item at LevelNo 3 uses the view of the level at 2.
                        oRecordItem = (bRecordGroupItem)__Usual.ToObject(auRecord[nPos - 1, 6]);
                        if (oRecordItem != null && oRecordItem.LevelNo > 1)
                        {
                            oRecordLevel = (bRecordGroupLevel)oRecordGroup.LevelList.Get(oRecordItem.LevelNo - 1);
                            if (oRecordLevel != null)
                            {
                                oViewStyle = oRecordLevel.SubGroupView;
                            }
                        }
                    }

                    // color header
                    __Array aHeaderColorOld = (__Array)auRecord[nPos - 1, 1];
                    Color oColor;
                    Brush oBrush;
                    // Without a view style, null colors are passed, and the header spec comes from
                    // GetColorSpec alone.
                    if (oViewStyle == null)
                    {
                        oColor = null;
                        oBrush = null;
                    }
                    else
                    {
                        oColor = oViewStyle.Foreground;
                        oBrush = oViewStyle.Background;
                    }
                    // The view style's foreground and background are passed along with the row
                    // context to build the header color.
                    __Array aHeaderColorNew = (__Array)GetColorSpec(0, auRecord[nPos - 1, 4], auRecord[nPos - 1, 0], new __Usual((object)oColor), new __Usual((object)oBrush));
                    if (welveDor.Functions.bArrayCompare(aHeaderColorNew, aHeaderColorOld, __Usual._NIL, __Usual._NIL) != 0u)
                    {
                        auRecord[nPos - 1, 1] = (__Usual)aHeaderColorNew;
                        lContinue = true;
                    }

                    // font header
                    Font oHeaderFontOld = (Font)__Usual.ToObject(auRecord[nPos - 1, 3]);
                    Font oViewFont;
                    if (oViewStyle == null)
                        oViewFont = null;
                    else
                        oViewFont = oViewStyle.Font;
                    // The view style's font, or null, is passed to build the header font, and the
                    // result is compared by reference with the cached one.
                    Font oHeaderFontNew = (Font)__Usual.ToObject(GetFontSpec(0, auRecord[nPos - 1, 4], auRecord[nPos - 1, 0], new __Usual((object)oViewFont)));
                    if ((object)oHeaderFontNew != (object)oHeaderFontOld)
                    {
                        auRecord[nPos - 1, 3] = new __Usual((object)oHeaderFontNew);
                        lContinue = true;
                    }

                    // grid header
                    bGrid oHeaderGridOld = (bGrid)__Usual.ToObject(auRecord[nPos - 1, 9]);
                    bGrid oViewGrid;
                    if (oViewStyle == null)
                        oViewGrid = null;
                    else
                        oViewGrid = oViewStyle.Grid;
                    // The view style's grid, or null, is passed to build the header grid, and the
                    // result is compared by reference like the font.
                    bGrid oHeaderGridNew = (bGrid)__Usual.ToObject(GetGridSpec(0, auRecord[nPos - 1, 4], auRecord[nPos - 1, 0], new __Usual((object)oViewGrid)));
                    if ((object)oHeaderGridNew != (object)oHeaderGridOld)
                    {
                        auRecord[nPos - 1, 9] = new __Usual((object)oHeaderGridNew);
                        lContinue = true;
                    }

                    // Returns the server to the record it held on entry, undoing the Goto made for
                    // this row.
                    if (__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(oServer, "RecNo"), uRecNo))
                    {
                        XSharp.RT.Functions.Send(new __Usual((object)oServer), "Goto", uRecNo);
                    }
                    if (lContinue)
                    {
                        // Any changed attribute outside the named cell redraws the whole line. The
                        // last argument tells Redraw whether this row is the current record.
                        Redraw(symLine, __Usual._NIL, uFirstRow + (__Usual)nPos - (__Usual)1, uRecNo, __Usual.__InexactEquals(uCurrentRecNo, uRecNo));
                    }
                    else
                    {
                        // Only the named cell changed, so only cell iColumn of this row is
                        // redrawn.
                        Redraw(symCell, __Usual._NIL, iColumn, uFirstRow + (__Usual)nPos - (__Usual)1, uRecNo);
                    }
                }
            }

            EndSequence();
            // The method always returns NIL, so callers get no status back.
            return __Usual._NIL;
        }
    }
}
