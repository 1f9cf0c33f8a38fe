using System;
using System.ComponentModel;
using Autodesk.Revit.DB.Structure;

namespace RENLATIA.Rebar.UI.ElemData.Model
{
    /// <summary>
    ///     XC构件模型属性
    /// </summary>
    public class XcUIBaseElem
    {
        /// <summary>
        ///     構件类型
        /// </summary>
        public Autodesk.Revit.DB.Element _elem;

        /// <summary>
        /// The constructor with an element still throws ApplicationException.
        /// </summary>
        public XcUIBaseElem()
        {
        }

        public XcUIBaseElem(Autodesk.Revit.DB.Element elem)
        {
            throw new ApplicationException();
        }

        /// <summary>
        ///     数据库记录Id，XcContext 插入时回写
        /// </summary>
        public long? Id { get; set; }

        /// <summary>
        ///     构件类型
        /// </summary>
        public XcListViewValue Category { get; set; }

        /// <summary>
        ///     构件ID
        /// </summary>
        public int ElemId { get; set; }

        /// <summary>
        ///     构件Name
        /// </summary>
        [XcDisplayName("构件ID", "0")]
        public string Name { get; set; }

        /// <summary>
        ///     柱编号
        /// </summary>
        [XcDisplayName("编号", "0")]
        public string NumberName { get; set; }

        /// <summary>
        ///     砼强度等级
        /// </summary>
        [XcDisplayName("强度等级", "0")]
        public XcListViewValue Conc { get; set; }

        /// <summary>
        ///     保护层厚度
        /// </summary>
        [DisplayName("保护层厚度(mm)")]
        public int Cover { get; set; }

        /// <summary>
        ///     抗震等级
        /// </summary>
        [XcDisplayName("抗震等级", "0")]
        public XcListViewValue Seismic { get; set; }

        /// <summary>
        ///     计算设置
        /// </summary>
        [XcDisplayName("计算设置", "0")]
        public string CalSetting { get; set; }

        /// <summary>
        ///     节点设置
        /// </summary>
        [XcDisplayName("节点设置", "0")]
        public string NodeSetting { get; set; }

        /// <summary>
        ///     搭接设置
        /// </summary>
        [XcDisplayName("搭接设置", "0")]
        public string LapSetting { get; set; }

        /// <summary>
        /// IsDBValue is a flag with no display attribute.
        /// </summary>
        public bool IsDBValue { get; set; }
    }
}
