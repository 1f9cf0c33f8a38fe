/*
 * Describes the element under a column: the element itself with its cover, thickness, two grade
 * strings, anchorage value and category name, each kept as a settable property for the column's
 * bottom node.
 */
using Autodesk.Revit.DB;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Model.Column
{
    public class XcColumnDownElemntInfo
    {
        public Element _elem { get; set; }//底部元素对象
        public double _elemcover { get; set; }//底部元素保护层厚度
        public double _elemthink { get; set; }//底部元素厚度
        public string _elemconc { get; set; }//底部元素钢筋等级
        public string _elemsec { get; set; }//底部元素箍筋等级
        public double _elemanch { get; set; }//底部元素锚固
        public string _catename { get; set; }//底部构件名称

        public XcColumnDownElemntInfo(Element elem, XcSettingInfo settinginfo)
        {
            
        }
    }
}
