using System.ComponentModel;

namespace RENLATIA.Rebar.UI.ElemData.Model
{
    /// <summary>
    /// Row holding a beam number and its stirrup text; only HoopingInfo raises a change notice, so
    /// edits to Id, Header or BeamNo do not refresh bindings.
    /// </summary>
    public class XcBeamHoopingRebarInfo : System.ComponentModel.INotifyPropertyChanged
    {
        public int Id { get; set; }
        public string Header { get; set; }
        [DisplayName("梁编号")]
        public string BeamNo { get; set; }

        private string _hooping;
        [DisplayName("箍筋")]
        public string HoopingInfo
        {
            get { return _hooping; }
            set
            {
                this._hooping = value;
                // Raised on every assignment, even when the text is unchanged.
                this.NotifyPropertyChanged("HoopingInfo");

            }
        }

        /// <summary>
        /// 发生属性值修改事件 //这是使用接口的方式
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(string info)
        {

            if (PropertyChanged != null)
            {
                //触发PropertyChanged事件
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
