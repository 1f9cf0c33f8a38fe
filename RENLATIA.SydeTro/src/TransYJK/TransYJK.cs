using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Autodesk.Revit.DB;

namespace TransYJK
{
    /// <summary>
    /// Loads the storeys of a YJK model file and makes the levels they need in the Revit document.
    /// </summary>
    public static class TransYJK
    {
        /// <summary>The storeys of the model last loaded, bottom first, as the file lists them.</summary>
        public static List<YJKOutFileInfo> OutFileInfos { get; } = new List<YJKOutFileInfo>();

        /// <summary>Folder of the model last loaded, where its storey data lies.</summary>
        public static string DataPath { get; private set; }

        /// <summary>
        /// Reads the storeys of the model file (a YJKModel XML document of Storey records) into
        /// OutFileInfos. modelFloorCount is the number of storeys read, matchFloorCount the number
        /// of them whose level name a level of the document bears.
        /// </summary>
        public static void LoadFromYJK(string filePath, string dataPath, Document doc, out int modelFloorCount, out int matchFloorCount)
        {
            OutFileInfos.Clear();
            DataPath = dataPath;
            XmlSerializer serializer = new XmlSerializer(typeof(List<YJKOutFileInfo>), new XmlRootAttribute("YJKModel"));
            using (FileStream stream = File.OpenRead(filePath))
            using (XmlReader reader = XmlReader.Create(stream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                OutFileInfos.AddRange((List<YJKOutFileInfo>)serializer.Deserialize(reader));
            }
            HashSet<string> levelNames = new HashSet<string>(new FilteredElementCollector(doc).OfClass(typeof(Level)).Select(o => o.Name));
            modelFloorCount = OutFileInfos.Count;
            matchFloorCount = OutFileInfos.Count(o => levelNames.Contains(o.strLevelName));
        }

        /// <summary>
        /// Makes a level, named after the storey and at its elevation (millimetres to feet), for
        /// every loaded storey that no level of the document matches; layersCount is the number made.
        /// </summary>
        public static void CreateDefaultDimLayers(Document doc, out int layersCount)
        {
            layersCount = 0;
            HashSet<string> levelNames = new HashSet<string>(new FilteredElementCollector(doc).OfClass(typeof(Level)).Select(o => o.Name));
            foreach (YJKOutFileInfo info in OutFileInfos)
            {
                if (string.IsNullOrEmpty(info.strLevelName) || !levelNames.Add(info.strLevelName)) continue;
                Level level = Level.Create(doc, info.dElevation / 304.8);
                level.Name = info.strLevelName;
                ++layersCount;
            }
        }
    }
}
