/*
 * A settings row with a column part and a beam part, each a side text, a checked flag and a value,
 * plus a text to show.
 */
namespace RENLATIA.Rebar.UI.FenleVio
{
    public class ColumnCapModel : RichItemViewModel
    {
        #region 字段
        private string columnSide;
        private bool columnChecked;
        private string columnValue;
        private string beamSide;
        private bool beamChecked;
        private string beamValue;
        /// <summary>
        /// This backing field is public, so it can be written without going through ShowValue; both
        /// read and write the same storage.
        /// </summary>
        public string showValue;
        #endregion
        #region 属性
        public string ColumnSide { get => columnSide; set => columnSide=value; }
       
        public bool ColumnChecked { get => columnChecked; set => columnChecked=value; }
       
        public string ColumnValue { get => columnValue; set => columnValue=value; }
        public string BeamSide { get => beamSide; set => beamSide=value; }
        
        public bool BeamChecked { get => beamChecked; set => beamChecked=value; }
        
        public string BeamValue { get => beamValue; set => beamValue=value; }
       
        public string ShowValue { get => showValue; set => showValue=value; }
        #endregion
        #region 构造函数
        /// <summary>
        /// The parameterless constructor passes nothing to the base; every field here keeps its
        /// default, null texts and false flags.
        /// </summary>
        public ColumnCapModel()
        {
        }
        public ColumnCapModel(string group, string name, object value, string description = "") : base(group, name, value, description)
        {
        }
        #endregion
    }
}
