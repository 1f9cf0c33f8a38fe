/*
 * A Revit pick filter that lets the user select only structural framing family instances whose
 * 是否支承楼梯梯段 text parameter equals 是. AllowReference passes every reference, so only element picking
 * is restricted.
 */
namespace RENLATIA.Common.RENLATIA.Common.Revit.SelectFilters
{
    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.Structure;
    using Autodesk.Revit.UI.Selection;
    using System.Runtime.CompilerServices;

    public class BeamSelectionFilter : ISelectionFilter
    {
        #region ISelectionFilter Members

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AllowElement(Element elem)
        {
            // Elements that are not family instances are rejected first, so the cast below never
            // yields null.
            if (!(elem is FamilyInstance))
                return false;
            FamilyInstance fi = elem as FamilyInstance;
            if (fi.Category.Id.IntegerValue == (int)BuiltInCategory.OST_StructuralFraming)
            {
                var param = elem.LookupParameter("是否支承楼梯梯段");
                // A missing parameter, or any text other than 是, rejects the element.
                if (null != param && param.AsString() == "是")
                {
                    return true;
                }
            }
            
            return false;
        }
 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AllowReference(Reference reference, XYZ position)
        {
            return true;
        }

        #endregion
    }
}
