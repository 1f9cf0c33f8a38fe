using System.Windows;
using System.Windows.Controls;

namespace RENLATIA.BIM.Plugin.ModelCreating
{
    /// <summary>
    /// Reads numbers from the windows' fields.
    /// </summary>
    public static class getDataFromUI
    {
        /// <summary>
        /// The number in the field; when the field holds none, the user is told which field is wrong
        /// and 0 comes back.
        /// </summary>
        public static double getDoubleData(TextBox textBox, string name)
        {
            double value;
            if (double.TryParse(textBox.Text, out value))
                return value;
            MessageBox.Show(name + "填入信息有误，请重新填写");
            return 0;
        }
    }
}
