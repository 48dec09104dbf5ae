using System;
using System.Windows.Forms;

namespace Ixreto
{
    public static class CppUtils
    {
        /// <summary>
        /// Shows a modal message box owned by the program's active window, so that it stands
        /// centered over it; with no active window the box has no owner. Returns the button pressed.
        /// </summary>
        public static DialogResult CenteredMessageBox(String text, String caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(Form.ActiveForm, text, caption, buttons, icon);
        }
    }
}
