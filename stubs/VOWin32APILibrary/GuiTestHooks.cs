// Stand-in for VOWin32APILibrary: the one test hook of the GUI stand-in, and MessageBox on the
// WinForms message box. When a test sets GuiTestHooks.AutoAnswer, message boxes, modal dialogs and
// the standard dialogs are not shown: the hook gets the request (a GuiTestHooks.MessageBoxRequest,
// or the VO dialog object) and returns the answer (for a message box the button id, IDOK 1,
// IDCANCEL 2, IDYES 6, IDNO 7 ...; for a dialog its result). Nothing but a test sets it.
using System;
using XSharp;
using WF = System.Windows.Forms;

namespace VO
{
    public static class GuiTestHooks
    {
        /// <summary>Answers message boxes and modal dialogs instead of showing them; null (the default) shows them.</summary>
        public static Func<object, __Usual> AutoAnswer;

        /// <summary>A message box asked of the hook.</summary>
        public sealed class MessageBoxRequest
        {
            public string Text;
            public string Caption;
            public uint Flags;
        }
    }
}

namespace VOWin32APILibrary
{
    public static unsafe partial class Functions
    {
        /// <summary>The WinForms message box for the flags' buttons and icon; returns the Win32 button id.</summary>
        public static int MessageBox(void* hWnd, __Psz lpText, __Psz lpCaption, uint uType)
        {
            string text = lpText.ToString() ?? "", caption = lpCaption.ToString() ?? "";
            if (VO.GuiTestHooks.AutoAnswer != null)
                return (int)VO.GuiTestHooks.AutoAnswer(new VO.GuiTestHooks.MessageBoxRequest { Text = text, Caption = caption, Flags = uType });
            WF.MessageBoxButtons buttons;
            switch (uType & 0xF)
            {
                case 1: buttons = WF.MessageBoxButtons.OKCancel; break;
                case 2: buttons = WF.MessageBoxButtons.AbortRetryIgnore; break;
                case 3: buttons = WF.MessageBoxButtons.YesNoCancel; break;
                case 4: buttons = WF.MessageBoxButtons.YesNo; break;
                case 5: buttons = WF.MessageBoxButtons.RetryCancel; break;
                default: buttons = WF.MessageBoxButtons.OK; break;
            }
            WF.MessageBoxIcon icon;
            switch (uType & 0xF0)
            {
                case 0x10: icon = WF.MessageBoxIcon.Error; break;
                case 0x20: icon = WF.MessageBoxIcon.Question; break;
                case 0x30: icon = WF.MessageBoxIcon.Warning; break;
                case 0x40: icon = WF.MessageBoxIcon.Information; break;
                default: icon = WF.MessageBoxIcon.None; break;
            }
            WF.MessageBoxDefaultButton def = (uType & 0xF00) == 0x100 ? WF.MessageBoxDefaultButton.Button2
                : (uType & 0xF00) == 0x200 ? WF.MessageBoxDefaultButton.Button3 : WF.MessageBoxDefaultButton.Button1;
            WF.Control owner = hWnd == null ? null : WF.Control.FromHandle((IntPtr)hWnd);
            WF.DialogResult r = owner != null
                ? WF.MessageBox.Show(owner, text, caption, buttons, icon, def)
                : WF.MessageBox.Show(text, caption, buttons, icon, def);
            return (int)r;   // DialogResult numbers are the Win32 button ids (OK 1, Cancel 2 ... Yes 6, No 7)
        }
        public static int MessageBox(int hWnd, __Psz lpText, __Psz lpCaption, uint uType) => MessageBox((void*)hWnd, lpText, lpCaption, uType);

        /// <summary>The handle of the active form, or null.</summary>
        public static void* GetActiveWindow()
        {
            WF.Form f = WF.Form.ActiveForm;
            return f == null ? null : (void*)f.Handle;
        }
    }
}
