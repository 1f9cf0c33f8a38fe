using Autodesk.Revit.DB;

using RENLATIA.SydeTro.Material;
namespace RENLATIA.YJK
{
    /// <summary>
    /// 变截面柱_标志
    /// </summary> 
    internal class 变截面ColumnDeleteSignFactory : CreateElementFactory
    {
        /// <summary>
        /// 根据版本信息和索引位置，创建对应的构件
        /// </summary>
        /// <param name="nPos">构件在buffer中开始的位置</param>
        /// <param name="version">YJK版本信息</param>
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            // This creates the same wrapper type as the sign factory. Only AddToDocument differs,
            // which decides the list the element goes into.
            return new 变截面ColumnWrapper(buffer, nPos, version);
        }

        /// <summary>
        /// 将构件添加到文档
        /// </summary>
        /// <param name="doc">YJK文档</param>
        /// <param name="ele">构件</param>
        protected override void AddToDocument(YJKDoc doc, ElementWrapper ele)
        {
            // The "as" cast yields null if the factory is ever handed another wrapper type, and
            // that null is still added to the list.
            doc.VariableSectionColumnDeleteSigns.Add(ele as 变截面ColumnWrapper);
        }
    }
}
