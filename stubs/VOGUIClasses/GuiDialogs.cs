// Stand-in for VOGUIClasses: the standard dialogs (OpenDialog, SaveAsDialog, StandardFolderDialog on
// the WinForms dialogs; file names in the program's Windows form), PrintingDevice (the printer
// set-up dialog), Clipboard, Pointer (a mouse cursor), Icon and Bitmap (blank placeholders: the
// program's image resources are missing). When a test sets GuiTestHooks.AutoAnswer, a dialog's
// Show asks it instead of showing the dialog (it gets the dialog object and returns the file or
// folder name, or NIL for Cancel).
using System;
using System.IO;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;
using SD = System.Drawing;
using WF = System.Windows.Forms;

namespace VO
{
    /// <summary>The common part of OpenDialog and SaveAsDialog.</summary>
    public partial class StandardFileDialog : GuiObject
    {
        protected object oOwner;
        protected string cInitialFile = "";
        protected string cInitialDirectory = "";
        protected string cCaption = "";
        protected string cFilter = "All Files (*.*)|*.*";
        protected int nFilterIndex = 1;
        protected __Usual uFileName;

        public StandardFileDialog() { }

        /// <summary>oOwner, cInitPath: a path with a name or pattern (such as "C:\DATA\*.CSV").</summary>
        [ClipperCallingConvention(new string[] { "oOwner", "cInitPath" })]
        public StandardFileDialog(params __Usual[] args)
        {
            oOwner = args != null && args.Length >= 1 ? __Usual.ToObject(args[0]) : null;
            string init = args != null && args.Length >= 2 && IsString(args[1]) ? ((string)args[1]).Trim() : "";
            if (init.Length > 0)
            {
                int slash = init.LastIndexOf('\\');
                if (slash >= 0) { cInitialDirectory = init.Substring(0, slash + 1); cInitialFile = init.Substring(slash + 1); }
                else cInitialFile = init;
                if (cInitialFile.Contains("*") || cInitialFile.Contains("?"))
                {
                    cFilter = cInitialFile + "|" + cInitialFile + "|All Files (*.*)|*.*";
                    cInitialFile = "";
                }
            }
        }

        public virtual __Usual Caption { get => cCaption; set => cCaption = AsString(value); }
        public virtual __Usual InitialDirectory { get => cInitialDirectory; set => cInitialDirectory = AsString(value); }

        /// <summary>The chosen file in the program's path form, or "" after Cancel.</summary>
        public virtual __Usual FileName => IsNil(uFileName) ? (__Usual)"" : uFileName;

        /// <summary>xFilter (a pattern or an array of them), xFilterDesc (their descriptions), nIndex (1-based).</summary>
        [ClipperCallingConvention(new string[] { "xFilter", "xFilterDesc", "nIndex" })]
        public virtual __Usual SetFilter(params __Usual[] args)
        {
            __Usual f = args.Length > 0 ? args[0] : __Usual._NIL;
            __Usual d = args.Length > 1 ? args[1] : __Usual._NIL;
            var parts = new System.Collections.Generic.List<string>();
            if (IsArray(f))
            {
                __Array fa = (__Array)f, da = IsArray(d) ? (__Array)d : null;
                for (int i = 0; i < fa.Length; i++)
                {
                    string pat = AsString(fa[i]);
                    string desc = da != null && i < da.Length ? AsString(da[i]) : pat;
                    parts.Add(desc + " (" + pat + ")|" + pat);
                }
            }
            else if (IsString(f))
                parts.Add((IsString(d) ? (string)d : (string)f) + " (" + (string)f + ")|" + (string)f);
            if (parts.Count > 0) cFilter = string.Join("|", parts);
            nFilterIndex = args.Length > 2 && IsNumeric(args[2]) ? Math.Max(1, (int)args[2]) : 1;
            return __Usual._NIL;
        }

        /// <summary>kStyle (OFN_ flags): kept; the WinForms dialog has its own.</summary>
        [ClipperCallingConvention(new string[] { "kStyle", "lOnOff" })]
        public virtual __Usual SetStyle(params __Usual[] args) => __Usual._NIL;

        protected virtual WF.FileDialog MakeDialog() => new WF.OpenFileDialog();

        /// <summary>Shows the dialog; true when a file was chosen.</summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Show(params __Usual[] args)
        {
            uFileName = __Usual._NIL;
            if (GuiTestHooks.AutoAnswer != null)
            {
                __Usual r = GuiTestHooks.AutoAnswer(this);
                if (IsString(r) && ((string)r).Length > 0) uFileName = r;
                return !IsNil(uFileName);
            }
            using (WF.FileDialog d = MakeDialog())
            {
                d.Title = cCaption;
                d.Filter = cFilter;
                d.FilterIndex = nFilterIndex;
                d.FileName = cInitialFile;
                if (cInitialDirectory.Length > 0) d.InitialDirectory = PathMap.ToLocal(cInitialDirectory);
                WF.Form owner = (oOwner as Window)?.__TopForm;
                WF.DialogResult res = owner != null ? d.ShowDialog(owner) : d.ShowDialog();
                if (res == WF.DialogResult.OK) uFileName = PathMap.ToProgram(d.FileName);
            }
            return !IsNil(uFileName);
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Destroy(params __Usual[] args) => __Usual._NIL;
    }

    public partial class OpenDialog : StandardFileDialog
    {
        public OpenDialog() { }
        [ClipperCallingConvention(new string[] { "oOwner", "cInitPath" })]
        public OpenDialog(params __Usual[] args) : base(args) { }
    }

    public partial class SaveAsDialog : StandardFileDialog
    {
        public SaveAsDialog() { }
        [ClipperCallingConvention(new string[] { "oOwner", "cInitPath" })]
        public SaveAsDialog(params __Usual[] args) : base(args) { }
        protected override WF.FileDialog MakeDialog() => new WF.SaveFileDialog { OverwritePrompt = false };
    }

    /// <summary>Chooses a folder: oOwner, cCaption, cStartFolder, kFlags; FolderName after Show.</summary>
    public partial class StandardFolderDialog : GuiObject
    {
        protected object oOwner;
        protected string cCaption = "";
        protected string cStart = "";
        protected __Usual uFolder;

        public StandardFolderDialog() { }
        [ClipperCallingConvention(new string[] { "oOwner", "cCaption", "cStartFolder", "kFlags" })]
        public StandardFolderDialog(params __Usual[] args)
        {
            oOwner = args != null && args.Length >= 1 ? __Usual.ToObject(args[0]) : null;
            cCaption = args != null && args.Length >= 2 && IsString(args[1]) ? (string)args[1] : "";
            cStart = args != null && args.Length >= 3 && IsString(args[2]) ? (string)args[2] : "";
        }

        public virtual __Usual FolderName => IsNil(uFolder) ? (__Usual)"" : uFolder;
        public virtual __Usual Caption { get => cCaption; set => cCaption = AsString(value); }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Show(params __Usual[] args)
        {
            uFolder = __Usual._NIL;
            if (GuiTestHooks.AutoAnswer != null)
            {
                __Usual r = GuiTestHooks.AutoAnswer(this);
                if (IsString(r) && ((string)r).Length > 0) uFolder = r;
                return !IsNil(uFolder);
            }
            using (var d = new WF.FolderBrowserDialog { Description = cCaption })
            {
                if (cStart.Length > 0) d.SelectedPath = PathMap.ToLocal(cStart);
                WF.Form owner = (oOwner as Window)?.__TopForm;
                WF.DialogResult res = owner != null ? d.ShowDialog(owner) : d.ShowDialog();
                if (res == WF.DialogResult.OK) uFolder = PathMap.ToProgram(d.SelectedPath);
            }
            return !IsNil(uFolder);
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Destroy(params __Usual[] args) => __Usual._NIL;
    }

    /// <summary>Chooses a colour: oOwner, oColor (the colour to start from); Color() after Show.</summary>
    public partial class PaletteDialog : GuiObject
    {
        protected object oOwner;
        protected Color oColor;

        [ClipperCallingConvention(new string[] { "oOwner", "oColor" })]
        public PaletteDialog(params __Usual[] args)
        {
            oOwner = args != null && args.Length >= 1 ? __Usual.ToObject(args[0]) : null;
            oColor = args != null && args.Length >= 2 ? __Usual.ToObject(args[1]) as Color : null;
            if (oColor == null) oColor = new Color(0);
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Show(params __Usual[] args)
        {
            if (GuiTestHooks.AutoAnswer != null)
            {
                if (__Usual.ToObject(GuiTestHooks.AutoAnswer(this)) is Color c) { oColor = c; return true; }
                return false;
            }
            using (var d = new WF.ColorDialog { Color = oColor.WinFormsColor, FullOpen = true })
            {
                WF.Form owner = (oOwner as Window)?.__TopForm;
                if ((owner != null ? d.ShowDialog(owner) : d.ShowDialog()) != WF.DialogResult.OK) return false;
                oColor = new Color(d.Color.R, d.Color.G, d.Color.B);
                return true;
            }
        }

        /// <summary>The colour chosen (or the starting one after Cancel).</summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Color(params __Usual[] args) => oColor;
    }

    /// <summary>The printer: SetUp shows the print set-up dialog; Device, Driver and Port describe the chosen printer.</summary>
    public partial class PrintingDevice : GuiObject
    {
        protected string cDevice = "";
        protected string cDriver = "winspool";
        protected string cPort = "";

        public PrintingDevice() { cDevice = new System.Drawing.Printing.PrinterSettings().PrinterName ?? ""; }
        [ClipperCallingConvention(new string[] { "cDevice" })]
        public PrintingDevice(params __Usual[] args) : this()
        {
            if (args != null && args.Length >= 1 && IsString(args[0])) cDevice = (string)args[0];
        }

        public virtual __Usual Device => cDevice;
        public virtual __Usual Driver => cDriver;
        /// <summary>
        /// Port is always empty in this stub, and SetUp changes only the device name. VO's
        /// PrintingDevice reports the port of the chosen printer.
        /// </summary>
        public virtual __Usual Port => cPort;

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual SetUp(params __Usual[] args)
        {
            if (GuiTestHooks.AutoAnswer != null) return (bool)GuiTestHooks.AutoAnswer(this);
            using (var d = new WF.PrintDialog { UseEXDialog = true })
            {
                d.PrinterSettings.PrinterName = cDevice;
                if (d.ShowDialog() != WF.DialogResult.OK) return false;
                cDevice = d.PrinterSettings.PrinterName ?? "";
                return true;
            }
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Destroy(params __Usual[] args) => __Usual._NIL;
    }

    /// <summary>The clipboard's text.</summary>
    public partial class Clipboard : GuiObject
    {
        public Clipboard() { }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Clear(params __Usual[] args) { try { WF.Clipboard.Clear(); } catch (System.Runtime.InteropServices.ExternalException) { } return __Usual._NIL; }

        [ClipperCallingConvention(new string[] { "xInsert" })]
        public virtual __Usual Insert(params __Usual[] args)
        {
            string s = args.Length > 0 ? AsString(args[0]) : "";
            // Only text goes on the clipboard here. The argument is turned into a string, an empty
            // one leaves the clipboard as it was, and the result is true in every case. VO's
            // Clipboard can also take a bitmap.
            if (s.Length > 0) WF.Clipboard.SetText(s);
            return true;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual RetrieveString(params __Usual[] args) => WF.Clipboard.ContainsText() ? WF.Clipboard.GetText() : "";
    }

    /// <summary>A mouse pointer: 5 is the hourglass, 6 the arrow (the numbers the program uses), others the arrow.</summary>
    public partial class Pointer : GuiObject
    {
        protected int nType;
        public Pointer() { nType = 6; }
        [ClipperCallingConvention(new string[] { "xResourceID" })]
        public Pointer(params __Usual[] args) { nType = args != null && args.Length >= 1 && IsNumeric(args[0]) ? (int)args[0] : 6; }
        public WF.Cursor Cursor => nType == 5 ? WF.Cursors.WaitCursor : WF.Cursors.Default;
    }

    /// <summary>An icon; blank (the program's icon resources are missing).</summary>
    public partial class Icon : GuiObject
    {
        public Icon() { }
        [ClipperCallingConvention(new string[] { "xResourceID", "kLoadOption", "iWidth", "iHeight" })]
        public Icon(params __Usual[] args) { }
    }

    /// <summary>A bitmap; a blank placeholder of its size (the program's bitmap resources are missing).</summary>
    public partial class Bitmap : GuiObject
    {
        protected Dimension oSize = new Dimension(16, 16);
        public Bitmap() { }
        [ClipperCallingConvention(new string[] { "xResourceID", "kLoadOption", "iWidth", "iHeight" })]
        public Bitmap(params __Usual[] args)
        {
            if (args != null && args.Length >= 4 && IsNumeric(args[2]) && IsNumeric(args[3])) oSize = new Dimension((int)args[2], (int)args[3]);
        }
        public virtual __Usual Size => oSize;
        public SD.Image Image => GuiImages.Blank(new SD.Size(oSize.Width, oSize.Height));
    }

    /// <summary>Blank images standing for the missing ones.</summary>
    public static class GuiImages
    {
        public static SD.Image Blank(SD.Size s) => new SD.Bitmap(Math.Max(1, s.Width), Math.Max(1, s.Height));
    }
}
