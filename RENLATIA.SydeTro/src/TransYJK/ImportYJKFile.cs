/*
 * Dialog for picking a file and confirming it. The pick button stores the chosen path in FileName
 * and shows it in the text box. The OK button sets Flag and closes, so the caller reads Flag and
 * FileName once the dialog has closed.
 */
using System;
using System.Windows.Forms;
using Autodesk.Revit.UI;
using System.Data.OleDb;
using System.Windows;

namespace TransYJK
{
    public partial class ImportYJKFile : Form
    {
        #region 类成员属性
        public bool Flag { get; set; }

        public string FileName { get; set; }


        #endregion

        #region 构造函数
        public ImportYJKFile()
        {
            InitializeComponent();
        }

        #endregion

        #region 界面事件
        //确定按钮
        private void button1_Click(object sender, EventArgs e)
        {
            // Exit and the window's close box both leave Flag false, so only this path reports
            // confirmation.
            Flag = true;
            Close();
        }

        //关闭按钮
        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
        //选择YJK文件
        private void button3_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog=new OpenFileDialog();
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                FileName = openFileDialog.FileName;
                textBox1.Text = FileName;
            }
        }


        #endregion



    }
}
