/*
 * Wraps a Revit beam element in a beam model, picking the model type inside a loop that keeps a
 * pass counter.
 */
using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Model.Beam;

namespace RENLATIA.Rebar.Factory
{
    /// <summary>
    /// 梁工厂
    /// </summary>
    public class XcBeamFactory : IXcBeamFactory
    {
        public XcBaseBeam Create(Element beam)
        {
            XcBaseBeam xcBeam = null;

            int count = 0;
            // The first pass, with count 0, builds an XcStructBeam. A finished constructor call
            // never yields null, so the loop stops after that pass and returns that object.
            while (xcBeam == null) //暂时不对钢筋梁处理
            {
                if (count == 0)
                {
                    xcBeam = new XcStructBeam(beam);
                }
                else if (count == 1)
                {
                    xcBeam = new XcMiddleStructBeam(beam);
                }
                count++;
            }

            return xcBeam;
        }
    }
}
