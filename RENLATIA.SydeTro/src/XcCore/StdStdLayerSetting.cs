/*
 * Holds a default Concrete material for each member kind and one Steel material, along with the
 * LayerRelation list, which starts empty.
 */
using System.Collections.Generic;
using RENLATIA.SydeTro;
using RENLATIA.SydeTro.Material;

namespace RENLATIA.XcCore
{
    public class StdStdLayerSetting
    {
        public Concrete ColumnMaterial { get; set; }
        public Concrete BeamMaterial { get; set; }
        public Concrete WallMaterial { get; set; }
        public Concrete FloorMaterial { get; set; }
        public Concrete BraceMaterial { get; set; }
        public Steel SteelMaterial { get; set; }

        public List<LayerRelation> LayerRelations = new List<LayerRelation>();
    }
}
