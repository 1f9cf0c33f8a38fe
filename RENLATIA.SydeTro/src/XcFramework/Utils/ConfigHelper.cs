using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace RENLATIA.XcFramework.Utils
{
    /// <summary>
    /// Loads a configuration object from its XML file beside the add-in's assembly, on first use,
    /// and saves it back. A missing file gives a new object set to its defaults.
    /// </summary>
    public class ConfigHelper<T> where T : class, IConfigObject, new()
    {
        private T _config;

        /// <param name="relativePath">Path of the file under the assembly's folder; '\' separates folders.</param>
        public ConfigHelper(string relativePath)
        {
            string folder = Path.GetDirectoryName(typeof(ConfigHelper<T>).Assembly.Location);
            FilePath = Path.Combine(folder, relativePath.Replace('\\', Path.DirectorySeparatorChar));
        }

        public string FilePath { get; }

        /// <summary>The configuration, loaded on first use.</summary>
        public T Config
        {
            get
            {
                if (_config == null)
                {
                    _config = Load();
                }
                return _config;
            }
        }

        /// <summary>The same object as Config.</summary>
        public T Instance => Config;

        private T Load()
        {
            if (!File.Exists(FilePath))
            {
                T config = new T();
                config.InitialzeAsDefault();
                return config;
            }
            using (FileStream stream = File.OpenRead(FilePath))
            using (XmlReader reader = XmlReader.Create(stream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                T config = (T)new XmlSerializer(typeof(T)).Deserialize(reader);
                config.OnLoaded();
                return config;
            }
        }

        /// <summary>Writes the configuration to its file, making the folder where needed.</summary>
        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            using (FileStream stream = File.Create(FilePath))
            {
                new XmlSerializer(typeof(T)).Serialize(stream, Config);
            }
        }
    }
}
