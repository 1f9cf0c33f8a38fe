/*
 * Holds the properties of the element that owns a bar set: its level name and elevation, element
 * id, mark, number and category, plus public fields for one row of a quantity summary. It has no
 * behaviour, so callers fill and read it directly. The first six properties share names and types
 * with RalvoZaDB properties, where Etid also decides what HostID returns.
 */
using Autodesk.Revit.DB;

namespace RENLATIA.Common.Revit
{
    /// <summary>
    /// 主体-保存钢筋所归属构件的部分属性
    /// </summary>
    public class XcHost
    {
        /// <summary>
        /// 楼层名称
        /// </summary>
        public string LevelName { get; set; }
        /// <summary>
        /// 标高
        /// </summary>
        public double LevelElevation { get; set; }
        /// <summary>
        /// 主体-构件Id
        /// </summary>
        public int Etid { get; set; } //存储所属构件的 Id，匹配对应数据库键
        /// <summary>
        /// 主体-构件图号
        /// </summary>
        public string EtName { get; set; } //关联构件对应的Mark
        /// <summary>
        /// 主体-构件编号
        /// </summary>
        public string EtCode { get; set; } //关联构件对应的Number
        /// <summary>
        /// 主体-构件类别
        /// </summary>
        public string EtType { get; set; } //关联构件对应的Category

        // 工程量汇总表 HostProperty 的一行：构件、大芯模/面筋/异型/基础钢筋、板负筋、混凝土、模板与标高
        public int m_ID;
        public string m_strElementType;
        public string m_strElementName;
        public int m_iElementID;
        public double m_length;
        public double m_height;
        public double m_thickness;
        public double altogetherProjectAmount;
        /// <summary>
        /// m_dGL through m_strUnit_large form the first of four groups with the same five-field
        /// pattern: a double, a spec string, an area, an int amount and a unit string. The face,
        /// odd and foundation groups follow, each with its matching suffix.
        /// </summary>
        public double m_dGL;
        public string m_Spec_large;
        public double m_Area_large;
        public int m_Amount_large;
        public string m_strUnit_large;
        public double m_dGL_face;
        public string m_Spec_face;
        public double m_Area_face;
        public int m_Amount_face;
        public string m_strUnit_face;
        public double m_dGL_odd;
        public string m_Spec_odd;
        public double m_Area_odd;
        public int m_Amount_odd;
        public string m_strUnit_odd;
        public double m_dGL_foundation;
        public string m_Spec_foundation;
        public double m_Area_foundation;
        public int m_Amount_foundation;
        public string m_strUnit_foundation;
        public int m_Amount_rebarPibbed;
        public double concreteProjectAmount;
        public double diameterProjectAmount;
        public double templateProjectAmount;
        public double elemProjectAmount;
        public double m_Biaogao;
        public double m_foundBiaogao;
        public string m_FloorName;
        public double m_BiaogaoXishu;
    }
}
