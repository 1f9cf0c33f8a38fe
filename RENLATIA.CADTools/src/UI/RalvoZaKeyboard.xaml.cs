using System.Windows;
using System.Windows.Controls;
using Arthas.Controls.Metro;

namespace RENLATIA.CADTools.UI
{
    /// <summary>
    /// 钢筋符号键盘：按键文字插入到目标文本框的光标处
    /// </summary>
    public partial class RalvoZaKeyboard : MetroWindow
    {
        private readonly TextBox _target;

        public RalvoZaKeyboard(TextBox target)
        {
            InitializeComponent();
            _target = target;
        }

        private void Key_Click(object sender, RoutedEventArgs e)
        {
            if (e.OriginalSource is Button key)
            {
                int caret = _target.CaretIndex;
                _target.Text = _target.Text.Insert(caret, key.Content.ToString());
                _target.CaretIndex = caret + key.Content.ToString().Length;
            }
        }
    }
}
