using System.Windows;
using System.Windows.Controls;

namespace RENLATIA.BIM.Plugin.ModelCreating
{
    /// <summary>
    /// Checks of the floor windows' fields.
    /// </summary>
    public static class FloorTool
    {
        /// <summary>
        /// True when the field holds a whole number; otherwise the user is told which field is wrong.
        /// </summary>
        public static bool JustIsUiIntData(TextBox textBox, string name)
        {
            int value;
            if (int.TryParse(textBox.Text, out value))
                return true;
            MessageBox.Show(name + "请输入整数");
            return false;
        }
    }
}
