/*
 * Holds main bar and hook bar strings with their circle lists, the hook texts, a name, a list of
 * points and a text point, as plain settable properties.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using RENLATIA.Common.Model;

namespace RENLATIA.Rebar.UI.ElemData
{
    public class XcWallColRebarData
    {
        public string HookBar { get; set; }

        public List<List<XcCircle>> HookBarCircles { get; set; }

        public List<string> HookTexts { get; set; }

        public string MainBar { get; set; }

        public List<XcCircle> MainBarCircles { get; set; }

        public string Name { get; set; }

        public List<XYZ> Points { get; set; }

        public XYZ TextPoint { get; set; }
    }
}
