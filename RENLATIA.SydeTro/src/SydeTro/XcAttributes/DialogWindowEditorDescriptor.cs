using System;
using System.Windows.Media;

namespace RENLATIA.SydeTro.XcAttributes
{
    /// <summary>
    /// ViewModel Diaglog窗口类型编辑器属性
    /// </summary>
    public class DialogWindowEditorDescriptor : EditorDescriptor
    {
        //修改对话框窗口名称
        private const string strValue = "TEXT_UNSET_VALUE";

        /// <summary>
        /// 显示属性值需要使用的对话框窗口类型
        /// </summary>
        public Type DialogWindowType { get; set; }


        /// <summary>
        /// 对话框窗口显示文本内容
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 对话框窗口标题名称
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 对话框窗口图标
        /// </summary>
        public ImageSource WindowIcon { get; set; }

        /// <summary>
        /// 对话框窗口高度
        /// </summary>
        public double WindowHeight { get; set; }

        /// <summary>
        /// 对话框窗口宽度
        /// </summary>
        public double WindowWidth { get; set; }

        /// <summary>
        /// ViewModel Diaglog窗口类型编辑器属性
        /// </summary>
        public DialogWindowEditorDescriptor()
        {
            //文本默认值
            this.Text = strValue;

            //默认是不可在单元格中编辑
            this.EnableInCellEditing = false;

            //后台数据属性发生改变后提交
            this.CommitOnValueChanged = true;
        }
    }
}
