using System.Windows.Controls;

namespace RENLATIA.Common.Utils
{
    /// <summary>
    /// Input hints of the single-line fields.
    /// </summary>
    public static class SingleLineTipKeyBoard
    {
        /// <summary>
        /// Shows the hint, which gives the expected input format, when the pointer rests on the field.
        /// </summary>
        public static void TipTextBox(TextBox textBox, string tip)
        {
            textBox.ToolTip = tip;
        }
    }
}
