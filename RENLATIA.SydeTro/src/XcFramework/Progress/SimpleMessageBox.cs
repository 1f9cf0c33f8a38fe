using System.Windows.Forms;

namespace RENLATIA.XcFramework.Progress
{
    /// <summary>
    /// Buttons a SimpleMessageBox offers.
    /// </summary>
    public enum SimpleMessageBoxButtons
    {
        OKCancel
    }

    /// <summary>
    /// The button the user closed a SimpleMessageBox with.
    /// </summary>
    public enum SimpleMessageBoxResult
    {
        Ok,
        Cancel
    }

    /// <summary>
    /// A modal message box that keeps the button the user pressed in Result.
    /// </summary>
    public class SimpleMessageBox
    {
        public SimpleMessageBoxResult Result { get; private set; }

        public static SimpleMessageBox Show(string text, string caption, SimpleMessageBoxButtons buttons)
        {
            DialogResult result = MessageBox.Show(text, caption, MessageBoxButtons.OKCancel);
            return new SimpleMessageBox { Result = result == DialogResult.OK ? SimpleMessageBoxResult.Ok : SimpleMessageBoxResult.Cancel };
        }
    }
}
