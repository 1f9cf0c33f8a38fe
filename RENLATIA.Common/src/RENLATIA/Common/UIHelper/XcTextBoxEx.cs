using System.Linq;
using System.Windows.Controls;

namespace RENLATIA.Common.UIHelper
{
    /// <summary>
    /// Input rules of text boxes.
    /// </summary>
    public static class XcTextBoxEx
    {
        /// <summary>
        /// A box for numbers only: keeps the digits 0-9 of its text and puts the caret after them.
        /// </summary>
        public static void SetTextBox(this TextBox textBox)
        {
            string digits = new string(textBox.Text.Where(c => c >= '0' && c <= '9').ToArray());
            if (digits != textBox.Text)
            {
                textBox.Text = digits;
                textBox.SelectionStart = digits.Length;
            }
        }
    }
}
