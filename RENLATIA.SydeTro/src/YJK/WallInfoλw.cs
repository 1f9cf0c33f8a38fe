/*
 * Holds one wall's Index together with its V, M and λw values as plain settable properties, with
 * no logic of its own.
 */
using System;
using System.Windows.Forms;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using System.Data.SQLite;
using RENLATIA.YJK;
using System.Xml.Serialization;
using RENLATIA.XcCore;
using RENLATIA.SydeTro;

namespace RENLATIA.YJK
{
    class WallInfoλw
    {
        public int Index { get; set; }
        public double V { get; set; }
        public double M { get; set; }
        public double λw { get; set; }

    }
}
