// Stand-in for the host framework's message boxes (O.BizControl.BaseControl.OMsgBoxUtility), which are
// not to be had here: real Windows Forms message boxes over the given form.
using System;
using System.Windows.Forms;

namespace O.BizControl.BaseControl
{
    public static class OMsgBoxUtility
    {
        /// <summary>
        /// Set by a test only: takes each box's caption and text instead of showing it, and its
        /// return value answers a confirm box. Unset, real boxes are shown.
        /// </summary>
        public static Func<string, string, bool> Answer;

        public static void ShowError(IWin32Window owner, string text, bool owned)
        {
            Show(owned ? owner : null, text, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowSuccess(IWin32Window owner, string text, bool owned)
        {
            Show(owned ? owner : null, text, "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowTips(IWin32Window owner, string text, bool owned)
        {
            Show(owned ? owner : null, text, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Shows the exception's message and those of its inner exceptions, one a line.
        /// </summary>
        public static void ShowException(IWin32Window owner, Exception exception, bool owned)
        {
            string text = exception.Message;
            for (Exception inner = exception.InnerException; inner != null; inner = inner.InnerException)
            {
                text += Environment.NewLine + inner.Message;
            }
            Show(owned ? owner : null, text, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Returns true when the user answers Yes.
        /// </summary>
        public static bool ShowConfirmYesNo(IWin32Window owner, string text)
        {
            return Show(owner, text, "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        private static bool Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (Answer != null)
            {
                return Answer(caption, text);
            }
            return MessageBox.Show(owner, text, caption, buttons, icon) == DialogResult.Yes;
        }
    }
}
