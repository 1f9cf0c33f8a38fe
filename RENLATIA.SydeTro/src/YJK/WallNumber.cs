/*
 * Holds a wall's Layer, Id and FloorNumber as plain settable integers, with no logic of its own.
 */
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
    class WallNumber
    {
        public int Layer { set; get; }

        public int Id { set; get; }

        public int FloorNumber { set; get; }




    }
}
