/*
 * Rebar input for a cross-shaped column that adds three values to ColumnRInput: corner bar area,
 * common bar area and Uc. Each setter stores a new value and raises a notification named after its
 * property only when the value actually changes. ToString puts these three values on the first
 * line and appends the base text after a line break.
 */
using System;
using RENLATIA.SydeTro.Rebar;

namespace RENLATIA.SydeTro.Column.Cross
{
    /// <summary>
    /// 结构-构件-柱-十字型构件-配筋输入类
    /// </summary>
    [Serializable]
    public class STColumnCCrossRIn : ColumnRInput
    {
        #region 字段
        /// <summary>
        /// Backing fields for AreaCorner, AreaCommon and Uc. All three default to 0 until they are
        /// set.
        /// </summary>
        double _areaCorner;//角筋面积

        double _areaCommon;//公共筋面积

        double _uc;//压比
        #endregion

        #region 属性
        /// <summary>
        /// 角筋面积
        /// </summary>
        public double AreaCorner
        {
            get
            {
                return _areaCorner;
            }
            set
            {
                // Exact double comparison, so any difference, however small, counts as a change
                // and raises AreaCorner.
                if (_areaCorner != value)
                {
                    _areaCorner = value;
                    RaisePropertyChanged("AreaCorner");
                }
            }
        }

        /// <summary>
        /// 公共筋面积
        /// </summary>
        public double AreaCommon
        {
            get { return _areaCommon; }
            set
            {
                if (_areaCommon != value)
                {
                    _areaCommon = value;
                    RaisePropertyChanged("AreaCommon");
                }
            }
        }

        /// <summary>
        /// 压比
        /// </summary>
        public double Uc
        {
            get { return _uc; }
            set
            {
                if (_uc != value)
                {
                    _uc = value;
                    RaisePropertyChanged("Uc");
                }
            }
        }

        /// <summary>
        /// 是否为空
        /// </summary>
        public override bool IsEmpty
        {
            //根据需求判定是否为空
            get { return false; }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 根据属性名称设置属性值。
        /// </summary>
        /// <param name="property">属性名</param>
        /// <param name="value">属性值</param>
        public override void SetValue(string property, object value)
        {
            // No handling is added here. How the three properties of this class are set by name
            // depends entirely on the base implementation.
            base.SetValue(property, value);
        }

        /// <summary>
        /// 转换成文本
        /// </summary>
        /// <returns>转换的文本</returns>
        public override string ToString()
        {
            // For example, AreaCorner 314, AreaCommon 201 and Uc 0.6 give
            // "角筋面积：314，公共筋面积：201，压比：0.6", then CRLF and the base class text.
            return String.Format("角筋面积：{0}，公共筋面积：{1}，压比：{2}",
                                    AreaCorner, AreaCommon, Uc)
                        +"\r\n"+base.ToString();
        }


        #endregion

        /// <summary>
        /// 构造
        /// </summary>
        public STColumnCCrossRIn()
            : base()
        {
        }
    }
}
