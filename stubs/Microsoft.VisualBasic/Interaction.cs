// Stand-in for Microsoft's VB runtime (Debian's Mono ships none): only the members the program calls.
using System;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace Microsoft.VisualBasic
{
    [Flags]
    public enum MsgBoxStyle
    {
        ApplicationModal = 0, DefaultButton1 = 0, OkOnly = 0,
        OkCancel = 1, AbortRetryIgnore = 2, YesNoCancel = 3, YesNo = 4, RetryCancel = 5,
        Critical = 16, Question = 32, Exclamation = 48, Information = 64,
        DefaultButton2 = 256, DefaultButton3 = 512,
        SystemModal = 4096, MsgBoxHelp = 16384, MsgBoxSetForeground = 65536, MsgBoxRight = 524288, MsgBoxRtlReading = 1048576,
    }

    public enum MsgBoxResult { Ok = 1, Cancel = 2, Abort = 3, Retry = 4, Ignore = 5, Yes = 6, No = 7 }

    public static class Interaction
    {
        public static object IIf(bool Expression, object TruePart, object FalsePart) => Expression ? TruePart : FalsePart;

        // MsgBoxStyle's bit fields carry the Win32 MB_* values, as do WinForms' MessageBox enums and DialogResult.
        public static MsgBoxResult MsgBox(object Prompt, MsgBoxStyle Buttons = MsgBoxStyle.OkOnly, object Title = null)
        {
            int s = (int)Buttons;
            string caption = Title == null ? Assembly.GetEntryAssembly()?.GetName().Name ?? "" : Conversions.ToString(Title);
            DialogResult r = MessageBox.Show(Conversions.ToString(Prompt), caption,
                (MessageBoxButtons)(s & 0xF), (MessageBoxIcon)(s & 0xF0), (MessageBoxDefaultButton)(s & 0xF00),
                (MessageBoxOptions)(s & (int)(MsgBoxStyle.MsgBoxRight | MsgBoxStyle.MsgBoxRtlReading)));
            return (MsgBoxResult)r;
        }
    }
}
