using System;

namespace RENLATIA.SydeTro.Rebar.R3D
{
    /// <summary>
    /// 钢筋单元：钢筋中的一段(直段、弯钩等)，给出描述、公式、长度和出图线条
    /// </summary>
    [Serializable]
    public abstract class RPart
    {
        protected RPart() { }

        /// <summary>
        /// 描述；没有描述的单元给空串
        /// </summary>
        public virtual string GetDesc()
        {
            return string.Empty;
        }

        /// <summary>
        /// 公式；没有公式的单元给空串
        /// </summary>
        public virtual string GetFormula()
        {
            return string.Empty;
        }

        /// <summary>
        /// 长度，单位：mm
        /// </summary>
        public virtual double GetLength()
        {
            return 0;
        }

        /// <summary>
        /// 出图线条
        /// </summary>
        public abstract object[] ToGeometries();
    }
}
