/*
 * Table drawing over a tag type T: draw lines, move tags by a vector, measure tags; `in T` lets a
 * base-type service serve derived tags.
 */
using System.Collections.Generic;
using RENLATIA.XcGeometry;

namespace RENLATIA.XcFramework.Component.Table
{
    public interface ICTableService<in T>
	{
		List<object> DrawLine(CPoint start, CPoint end, LineStyle style);
		void MoveTag(T tag, CPoint vec);
		void Measure(T tag, out CPoint center, out double height, out double width);
	}
}
