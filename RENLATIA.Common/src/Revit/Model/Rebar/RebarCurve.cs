/*
 * Pairs a list of Revit curves with a normal XYZ; the constructor gives an empty list, while
 * Normal stays null until it is set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;

namespace RENLATIA.Common.Revit.Model.Rebar
{
    public class RebarCurve
    {
        public List<Curve> Curves;
        public XYZ Normal;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RebarCurve()
        {
            Curves = new List<Curve>();
        }
    }
}
