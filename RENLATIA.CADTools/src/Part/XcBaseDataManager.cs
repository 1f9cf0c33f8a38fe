/*
 * Keeps the CAD layer names used for beam rebar notes in a JSON file next to the assembly. Saving
 * reads what is stored, adds the new names and rewrites the whole file, so names are never
 * removed.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENLATIA.Common;

namespace RENLATIA.CADTools.Part
{
    /// <summary>
    /// 识别时选用的CAD图层名，存于程序目录的文件中
    /// </summary>
    public static class XcBaseDataManager
    {
        /// <summary>
        /// 梁标注图层名文件
        /// </summary>
        public static string CadBeamRebarLayerFile =>
            Path.Combine(Path.GetDirectoryName(typeof(XcBaseDataManager).Assembly.Location), "CadBeamRebarLayerName.json");

        /// <summary>
        /// 把图层名加入已存的梁标注图层名（不重复）
        /// </summary>
        public static void SaveCadBeamRebarLayerNameIntoFile(List<string> layerNames)
        {
            // Union keeps the stored names first, then new ones in input order, and drops exact
            // duplicates; e.g. stored A,B and input B,C,C give A,B,C.
            var names = ReadCadBeamRebarLayerNames().Union(layerNames ?? new List<string>()).ToList();
            File.WriteAllText(CadBeamRebarLayerFile, names.SerializeToJson());
        }

        /// <summary>
        /// 已存的梁标注图层名，没有文件时为空
        /// </summary>
        public static List<string> ReadCadBeamRebarLayerNames()
        {
            // A null result from DeserializeJson also yields an empty list.
            return File.Exists(CadBeamRebarLayerFile)
                ? File.ReadAllText(CadBeamRebarLayerFile).DeserializeJson<List<string>>() ?? new List<string>()
                : new List<string>();
        }
    }
}
