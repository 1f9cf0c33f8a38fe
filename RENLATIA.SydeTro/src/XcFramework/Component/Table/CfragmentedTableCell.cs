/*
 * Names the kinds of table cell and a measuring callback that rewrites width and height in place.
 */
using RENLATIA.XcGeometry;
namespace RENLATIA.XcFramework.Component.Table
{
    public enum CellType
    {
        Element, 
        Slash, 
        Sub, 
        Null
    }
	public delegate void TCellMeasureDelegate(TCell cell, ref double width, ref double height);
}
