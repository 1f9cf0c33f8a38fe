using Autodesk.Revit.DB;

using RENLATIA.SydeTro.Material;
namespace RENLATIA.YJK
{
    /// <summary>
    /// 变截面柱标志
    /// </summary> 
    internal class 变截面ColumnSignFactory : CreateElementFactory
    {
        /// <summary>
        /// 根据版本信息和索引位置，创建对应的构件
        /// </summary>
        /// <param name="nPos">构件在buffer中开始的位置</param>
        /// <param name="version">YJK版本信息</param>
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            // This shares 变截面ColumnWrapper with the delete-sign factory, so any change to that
            // wrapper's layout affects both lists.
            return new 变截面ColumnWrapper(buffer, nPos, version);
        }

        /// <summary>
        /// 将构件添加到文档
        /// </summary>
        /// <param name="doc">YJK文档</param>
        /// <param name="ele">构件</param>
        protected override void AddToDocument(YJKDoc doc, ElementWrapper ele)
        {
            // A wrong wrapper type becomes null through "as" and is stored without any check.
            doc.变截面ColumnSigns.Add(ele as 变截面ColumnWrapper);
        }
    }
}
