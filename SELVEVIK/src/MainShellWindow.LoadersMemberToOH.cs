/*
 * Opens or brings back one of several child windows from the shell's menu, and adds one command
 * that clears the merge work file. Every Load handler follows the same steps: it asks
 * FindChildWindows for the child found under the current MenuID and casts it to its window class.
 * If nothing is found, it creates a new window owned by this shell and shows it; otherwise it
 * restores the window if minimized or gives it focus. The params arguments are never read and each
 * handler returns NIL. LoadMergeFileImport and LoadMergeFrom share the MergeFrom class and differ
 * only in the Tip letter set on a new window.
 */
using XSharp;
using VO;

    public partial class MainShellWindow : XShellWindow
    {
        /// <summary>
        /// The same find, create or activate steps are repeated word for word in each handler
        /// below, so a change to this sequence here must be copied to all of them to keep the
        /// windows behaving alike.
        /// </summary>
        public virtual __Usual LoadMemberRepWin(params __Usual[] i)
        {
            // ToObject unwraps the usual returned by FindChildWindows, and a null result means no
            // match. A child of another class found under this MenuID would make the explicit cast
            // throw InvalidCastException, so the menu ID and the window class must agree.
            MemberRepWin oWindow = (MemberRepWin)__Usual.ToObject(FindChildWindows(MenuID));

            // Only the null case creates a window, so calling the handler again while the window
            // exists never opens a second copy.
            if (oWindow == null)
            {
                // The shell is passed to the constructor as the new window's owner.
                oWindow = new MemberRepWin(this);
                oWindow.Show();
            }
            else
            {
                // A minimized window comes back through Show. One that is already visible only
                // needs SetFocus to come to the front.
                if (oWindow.IsIconic())
                    oWindow.Show();
                else
                    oWindow.SetFocus();
            }
            // NIL is the result whether the window was new or reused, so callers get no reference
            // to it.
            return __Usual._NIL;
        }

        public virtual __Usual LoadMergeCombWindow(params __Usual[] i)
        {
            // The cast and the constructor below must name the same class, or the window created
            // here would fail the cast the next time this handler runs.
            MergeCombWindow oWindow = (MergeCombWindow)__Usual.ToObject(FindChildWindows(MenuID));

            if (oWindow == null)
            {
                oWindow = new MergeCombWindow(this);
                oWindow.Show();
            }
            else
            {
                if (oWindow.IsIconic())
                    oWindow.Show();
                else
                    oWindow.SetFocus();
            }
            return __Usual._NIL;
        }

        public virtual __Usual LoadMergeConvWindow(params __Usual[] i)
        {
            MergeConvWindow oWindow = (MergeConvWindow)__Usual.ToObject(FindChildWindows(MenuID));

            if (oWindow == null)
            {
                oWindow = new MergeConvWindow(this);
                oWindow.Show();
            }
            else
            {
                if (oWindow.IsIconic())
                    oWindow.Show();
                else
                    oWindow.SetFocus();
            }
            // Returns NIL on both paths, as the report handler above does.
            return __Usual._NIL;
        }

        public virtual __Usual LoadMergeDragDrop(params __Usual[] i)
        {
            // Nothing is set on MergeDragDrop before Show, unlike the two MergeFrom handlers
            // further down.
            MergeDragDrop oWindow = (MergeDragDrop)__Usual.ToObject(FindChildWindows(MenuID));

            if (oWindow == null)
            {
                oWindow = new MergeDragDrop(this);
                oWindow.Show();
            }
            else
            {
                if (oWindow.IsIconic())
                    oWindow.Show();
                else
                    oWindow.SetFocus();
            }
            return __Usual._NIL;
        }

        public virtual __Usual LoadMergeDupWindow(params __Usual[] i)
        {
            MergeDupWindow oWindow = (MergeDupWindow)__Usual.ToObject(FindChildWindows(MenuID));

            if (oWindow == null)
            {
                oWindow = new MergeDupWindow(this);
                oWindow.Show();
            }
            else
            {
                if (oWindow.IsIconic())
                    oWindow.Show();
                else
                    oWindow.SetFocus();
            }
            return __Usual._NIL;
        }

        public virtual __Usual LoadMergeEmailDupWin(params __Usual[] i)
        {
            // MergeEmailDupWin is cast and constructed by the same name, keeping the lookup and
            // the creation in step.
            MergeEmailDupWin oWindow = (MergeEmailDupWin)__Usual.ToObject(FindChildWindows(MenuID));

            if (oWindow == null)
            {
                oWindow = new MergeEmailDupWin(this);
                oWindow.Show();
            }
            else
            {
                if (oWindow.IsIconic())
                    oWindow.Show();
                else
                    oWindow.SetFocus();
            }
            return __Usual._NIL;
        }

        public virtual __Usual LoadMergeFamWindow(params __Usual[] i)
        {
            MergeFamWindow oWindow = (MergeFamWindow)__Usual.ToObject(FindChildWindows(MenuID));

            if (oWindow == null)
            {
                oWindow = new MergeFamWindow(this);
                oWindow.Show();
            }
            else
            {
                if (oWindow.IsIconic())
                    oWindow.Show();
                else
                    oWindow.SetFocus();
            }
            return __Usual._NIL;
        }

        public virtual __Usual LoadMergeFileImport(params __Usual[] i)
        {
            // LoadMergeFrom uses the same MergeFrom class. Which existing window the lookup
            // returns depends only on MenuID, never on Tip.
            MergeFrom oWindow = (MergeFrom)__Usual.ToObject(FindChildWindows(MenuID));

            if (oWindow == null)
            {
                oWindow = new MergeFrom(this);
                // Tip is assigned once, before Show, and only on a newly created window. An
                // existing MergeFrom found by the lookup keeps the Tip it was created with, so
                // reactivating it never changes that letter.
                oWindow.Tip = "M";
                oWindow.Show();
            }
            else
            {
                // This branch leaves the window's properties as they were and only shows or
                // focuses it.
                if (oWindow.IsIconic())
                    oWindow.Show();
                else
                    oWindow.SetFocus();
            }
            return __Usual._NIL;
        }

        public virtual __Usual LoadMergeFrom(params __Usual[] i)
        {
            MergeFrom oWindow = (MergeFrom)__Usual.ToObject(FindChildWindows(MenuID));

            if (oWindow == null)
            {
                oWindow = new MergeFrom(this);
                // Here the letter is "F", where LoadMergeFileImport uses "M". What each letter
                // means is decided inside MergeFrom.
                oWindow.Tip = "F";
                oWindow.Show();
            }
            else
            {
                if (oWindow.IsIconic())
                    oWindow.Show();
                else
                    oWindow.SetFocus();
            }
            return __Usual._NIL;
        }

        public virtual __Usual LoadMergeLabelWin(params __Usual[] i)
        {
            // The handler name ends in Win, while the class it casts to and creates is
            // MergeLabelWindow.
            MergeLabelWindow oWindow = (MergeLabelWindow)__Usual.ToObject(FindChildWindows(MenuID));

            if (oWindow == null)
            {
                oWindow = new MergeLabelWindow(this);
                oWindow.Show();
            }
            else
            {
                if (oWindow.IsIconic())
                    oWindow.Show();
                else
                    oWindow.SetFocus();
            }
            return __Usual._NIL;
        }

        public virtual __Usual LoadMergeLinkWindow(params __Usual[] i)
        {
            MergeLinkWindow oWindow = (MergeLinkWindow)__Usual.ToObject(FindChildWindows(MenuID));

            if (oWindow == null)
            {
                oWindow = new MergeLinkWindow(this);
                oWindow.Show();
            }
            else
            {
                if (oWindow.IsIconic())
                    oWindow.Show();
                else
                    oWindow.SetFocus();
            }
            return __Usual._NIL;
        }

        public virtual __Usual LoadMergeMarkWindow(params __Usual[] i)
        {
            MergeMarkWindow oWindow = (MergeMarkWindow)__Usual.ToObject(FindChildWindows(MenuID));

            if (oWindow == null)
            {
                // Created with the shell as owner, like every window in this file.
                oWindow = new MergeMarkWindow(this);
                oWindow.Show();
            }
            else
            {
                if (oWindow.IsIconic())
                    oWindow.Show();
                else
                    oWindow.SetFocus();
            }
            return __Usual._NIL;
        }

        public virtual __Usual LoadMergeNewWindow(params __Usual[] i)
        {
            MergeNewWindow oWindow = (MergeNewWindow)__Usual.ToObject(FindChildWindows(MenuID));

            if (oWindow == null)
            {
                oWindow = new MergeNewWindow(this);
                oWindow.Show();
            }
            else
            {
                if (oWindow.IsIconic())
                    oWindow.Show();
                else
                    oWindow.SetFocus();
            }
            return __Usual._NIL;
        }

        public virtual __Usual LoadMergeRelWindow(params __Usual[] i)
        {
            MergeRelWindow oWindow = (MergeRelWindow)__Usual.ToObject(FindChildWindows(MenuID));

            if (oWindow == null)
            {
                oWindow = new MergeRelWindow(this);
                oWindow.Show();
            }
            else
            {
                if (oWindow.IsIconic())
                    oWindow.Show();
                else
                    oWindow.SetFocus();
            }
            return __Usual._NIL;
        }

        public virtual __Usual LoadMergeStatDiag(params __Usual[] i)
        {
            // MergeStatDiag is opened through the same steps as the other windows, with no extra
            // setup before Show.
            MergeStatDiag oWindow = (MergeStatDiag)__Usual.ToObject(FindChildWindows(MenuID));

            if (oWindow == null)
            {
                oWindow = new MergeStatDiag(this);
                oWindow.Show();
            }
            else
            {
                if (oWindow.IsIconic())
                    oWindow.Show();
                else
                    oWindow.SetFocus();
            }
            return __Usual._NIL;
        }

        public virtual __Usual LoadMergeWalkListWin(params __Usual[] i)
        {
            MergeWalkListWin oWindow = (MergeWalkListWin)__Usual.ToObject(FindChildWindows(MenuID));

            if (oWindow == null)
            {
                oWindow = new MergeWalkListWin(this);
                oWindow.Show();
            }
            else
            {
                if (oWindow.IsIconic())
                    oWindow.Show();
                else
                    oWindow.SetFocus();
            }
            return __Usual._NIL;
        }

        /// <summary>
        /// Menu command Delete Merge File: empties the merge work file the merge windows use
        /// (GLOoIVLETWRK, opened when no window has opened it), after the user confirms.
        /// </summary>
        public virtual __Usual ZapMerge(params __Usual[] i)
        {
            // No window lookup happens here, so the call runs the same whether or not any merge
            // window is open. The arguments in i are not passed on to XMergeFileZap.
            ZipCodes.Functions.XMergeFileZap();
            return __Usual._NIL;
        }

        /// <summary>
        /// The handlers from here on go back to the shared find, create or activate steps.
        /// </summary>
        public virtual __Usual LoadMissingOccWin(params __Usual[] i)
        {
            MissingOccWin oWindow = (MissingOccWin)__Usual.ToObject(FindChildWindows(MenuID));

            if (oWindow == null)
            {
                oWindow = new MissingOccWin(this);
                oWindow.Show();
            }
            else
            {
                if (oWindow.IsIconic())
                    oWindow.Show();
                else
                    oWindow.SetFocus();
            }
            return __Usual._NIL;
        }

        public virtual __Usual LoadMSRepWindow(params __Usual[] i)
        {
            MSRepWindow oWindow = (MSRepWindow)__Usual.ToObject(FindChildWindows(MenuID));

            if (oWindow == null)
            {
                oWindow = new MSRepWindow(this);
                oWindow.Show();
            }
            else
            {
                if (oWindow.IsIconic())
                    oWindow.Show();
                else
                    oWindow.SetFocus();
            }
            return __Usual._NIL;
        }

        public virtual __Usual LoadNDRepWindow(params __Usual[] i)
        {
            NDRepWindow oWindow = (NDRepWindow)__Usual.ToObject(FindChildWindows(MenuID));

            if (oWindow == null)
            {
                oWindow = new NDRepWindow(this);
                oWindow.Show();
            }
            else
            {
                if (oWindow.IsIconic())
                    oWindow.Show();
                else
                    oWindow.SetFocus();
            }
            return __Usual._NIL;
        }

        public virtual __Usual LoadNERepWindow(params __Usual[] i)
        {
            NERepWindow oWindow = (NERepWindow)__Usual.ToObject(FindChildWindows(MenuID));

            if (oWindow == null)
            {
                oWindow = new NERepWindow(this);
                oWindow.Show();
            }
            else
            {
                if (oWindow.IsIconic())
                    oWindow.Show();
                else
                    oWindow.SetFocus();
            }
            return __Usual._NIL;
        }

        public virtual __Usual LoadNixieCodes(params __Usual[] i)
        {
            // The handler name differs from the class it opens: LoadNixieCodes works with
            // NixieCodeWindow. Search by class name when tracing which handler opens a window.
            NixieCodeWindow oWindow = (NixieCodeWindow)__Usual.ToObject(FindChildWindows(MenuID));

            if (oWindow == null)
            {
                oWindow = new NixieCodeWindow(this);
                oWindow.Show();
            }
            else
            {
                if (oWindow.IsIconic())
                    oWindow.Show();
                else
                    oWindow.SetFocus();
            }
            return __Usual._NIL;
        }

        public virtual __Usual LoadNoMailCodes(params __Usual[] i)
        {
            // LoadNoMailCodes opens NoMailCodeWindow, so the handler and class names differ here
            // as well.
            NoMailCodeWindow oWindow = (NoMailCodeWindow)__Usual.ToObject(FindChildWindows(MenuID));

            if (oWindow == null)
            {
                oWindow = new NoMailCodeWindow(this);
                oWindow.Show();
            }
            else
            {
                if (oWindow.IsIconic())
                    oWindow.Show();
                else
                    oWindow.SetFocus();
            }
            return __Usual._NIL;
        }

        public virtual __Usual LoadNYRepWindow(params __Usual[] i)
        {
            NYRepWindow oWindow = (NYRepWindow)__Usual.ToObject(FindChildWindows(MenuID));

            if (oWindow == null)
            {
                oWindow = new NYRepWindow(this);
                oWindow.Show();
            }
            else
            {
                if (oWindow.IsIconic())
                    oWindow.Show();
                else
                    oWindow.SetFocus();
            }
            return __Usual._NIL;
        }

        public virtual __Usual LoadOccupationCodes(params __Usual[] i)
        {
            // LoadOccupationCodes likewise opens OccupationCodeWindow rather than a class matching
            // its own name.
            OccupationCodeWindow oWindow = (OccupationCodeWindow)__Usual.ToObject(FindChildWindows(MenuID));

            if (oWindow == null)
            {
                oWindow = new OccupationCodeWindow(this);
                oWindow.Show();
            }
            else
            {
                if (oWindow.IsIconic())
                    oWindow.Show();
                else
                    oWindow.SetFocus();
            }
            return __Usual._NIL;
        }

        public virtual __Usual LoadOHRepWindow(params __Usual[] i)
        {
            // Like every report handler above, this one creates OHRepWindow only when the MenuID
            // lookup returns null.
            OHRepWindow oWindow = (OHRepWindow)__Usual.ToObject(FindChildWindows(MenuID));

            if (oWindow == null)
            {
                oWindow = new OHRepWindow(this);
                oWindow.Show();
            }
            else
            {
                if (oWindow.IsIconic())
                    oWindow.Show();
                else
                    oWindow.SetFocus();
            }
            // Returns NIL like every other handler in this class part.
            return __Usual._NIL;
        }
    }
