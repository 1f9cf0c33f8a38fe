using Autodesk.Revit.DB;
using TransYJK;

namespace RENLATIA.SydeTro.BLL
{
    /// <summary>
    /// 特殊构件: the storeys whose special members are tagged. Once every storey is added, each
    /// Handle method writes its tag into the "特殊构件" parameter of the members of its kind on
    /// those storeys' levels (members without that parameter are left alone).
    /// </summary>
    public class FillSpecialTag : DocumentCollector<YJKOutFileInfo>
    {
        public const string TagParameter = "特殊构件";

        public FillSpecialTag(Document doc, SydeTroCollector objCollector) : base(doc, objCollector) { }

        /// <summary>刚性梁: beams.</summary>
        public void HandleRigid() => Handle(BuiltInCategory.OST_StructuralFraming, "刚性梁");

        /// <summary>剪力墙: walls.</summary>
        public void HandleWall() => Handle(BuiltInCategory.OST_Walls, "剪力墙");

        /// <summary>结构柱: structural columns.</summary>
        public void HandleColumn() => Handle(BuiltInCategory.OST_StructuralColumns, "结构柱");

        /// <summary>构造柱: the plain columns.</summary>
        public void HandleGridColumn() => Handle(BuiltInCategory.OST_Columns, "构造柱");

        private void Handle(BuiltInCategory category, string tag)
        {
            foreach (YJKOutFileInfo item in this)
            {
                foreach (Element ele in Collector.GetElements(item.strLevelName, category))
                {
                    ele.LookupParameter(TagParameter)?.Set(tag);
                }
            }
        }
    }
}
