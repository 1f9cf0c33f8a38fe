/*
 * Reads and writes documents. Import sends paths ending in .xml to XmlSerializer and everything
 * else through the byte path. The byte path decompresses when CodeCompression recognises
 * compressed data, deserializes with XmlContractSerializer, then runs OnDocumentLoaded, which sets
 * the editing status and has DocumentDerivation.Resolve rebind the objects. Export serializes with
 * XmlContractSerializer and always compresses; SaveDocument and Backup write those bytes to disk,
 * and only SaveDocument checks the path and pushes the document to DocumentCache. Merger
 * round-trips a document through Export and Import to get copies that share nothing with it.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.XcCore {
    /// <summary>
    /// 提供文件的存取操作
    /// </summary>
    public static class DocumentTranslator {

        public static string Ext => ConstDef.LinqFileExtension;

        /// <summary>
        /// 参数path指向一个解构文件，函数读取并反序列化成实体类
        /// </summary>
        /// <param name="path"></param>
        /// <returns>实体类对象</returns>
        public static IDocument Import(string path) {
            // The extension test ignores case, so "plan.XML" is read as XML. Any other name,
            // whatever its extension, goes through the byte path.
            if (path.EndsWith(".xml", true, System.Globalization.CultureInfo.InvariantCulture)) {
                return ImportFromXML(path);
            }
            return ImportFromRENLATIA(path); 
        }


        /// <summary>
        /// 从xml文件中进行导入
        /// </summary>
        /// <param name="xmlPath"></param>
        /// <returns></returns>
        static IDocument ImportFromXML(string xmlPath) {
            // This path uses XmlSerializer and sets only FilePath, made absolute; it does not run
            // OnDocumentLoaded. With DTD processing prohibited and no resolver, a file that
            // carries a DTD makes the reader throw XmlException.
            using (FileStream stream = new FileStream(xmlPath, FileMode.Open, FileAccess.Read))
            using (XmlReader reader = XmlReader.Create(stream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null })) {
                XmlSerializer ser = new XmlSerializer(typeof(Document));
                Document doc = ser.Deserialize(reader) as Document;
                doc.FilePath = Path.GetFullPath(xmlPath);
                return doc;
            }
        }
        /// <summary>
        /// 从xckj文件中进行导入
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        static RENLATIA.XcCore.Document ImportFromRENLATIA(string path) {
            // SaveDocument writes the file compressed; Import(byte[]) reads either form.
            return (Document)Import(File.ReadAllBytes(path), path);
        }
        /// <summary>
        /// 创建文档。支持压缩与未压缩的文档
        /// </summary>
        /// <param name="array"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public static IDocument Import(byte[] array,string path=null) {

            using (MemoryStream input = new MemoryStream(array)) {
                Document doc;
                // The bytes themselves, not the file extension, decide whether to decompress
                // first. Both branches end in CreateDocument.
                if (CodeCompression.CompressChecksum(input)) {
                    using (Stream inputTmp = new MemoryStream()) {
                        CodeCompression.Decompress(input, inputTmp);
                        doc = CreateDocument(inputTmp);
                    }
                }
                else {
                    doc = CreateDocument(input);
                }
                // FilePath is set only when a path is given, so Merger's in-memory copy leaves it
                // unset. The path is stored as given, whereas the XML path makes it absolute.
                if (path != null) {
                    doc.FilePath = path;
                }
                return doc;
            }
        }

        /// <summary>
        /// 根据当前文档生成字节数组
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public static byte[] Export(IDocument doc) {
            //序列化
            var doc_Serialized = (Document)doc;
            SerializationResult serializationResult = new SerializationResult();
            var serializer = new XmlContractSerializer(typeof(Document));
            string raw;
            try {
                serializer.Serialize(doc_Serialized, out raw, out serializationResult);
            }
            catch (ArgumentException ae) {
                throw new InvalidOperationException("当前文档中包含的对象很有可能出现了循环引用，程序不能够保存当前文档。", ae);
            }

            //End 序列化

            using (MemoryStream tempStream = new MemoryStream(Encoding.UTF8.GetBytes(raw)))
            using (MemoryStream outputTmp = new MemoryStream()) {
                CodeCompression.Compress(tempStream, outputTmp);
                return outputTmp.ToArray();
            }
        }

        /// <summary>
        /// 将文档序列化成XML
        /// </summary>
        /// <param name="doc">文档内容</param>
        /// <param name="desPath">目标文件的存储位置</param>
        public static void ExportAsXML(IDocument doc, string desPath) {
            // Writes plain, uncompressed XML text, and File.CreateText overwrites an existing
            // file.
            SerializationResult serializationResult = new SerializationResult();
            var doc_Serialized = (Document)doc;
            var serializer = new XmlContractSerializer(typeof(Document));
           
            try {
                serializer.Serialize(doc_Serialized, out string raw, out serializationResult);
                using (var file = File.CreateText(desPath)) {
                    file.Write(raw);
                    file.Flush();
                }
            }
            catch (ArgumentException ae) {
                throw new InvalidOperationException("当前文档中包含的对象很有可能出现了循环引用，程序不能够保存当前文档。", ae);
            }
        }

        #region 其他 Utils

        /// <summary>
        /// 根据参数string主要保存文档信息
        /// </summary>
        /// <param name="path">远程路径</param>
        /// <param name="idoc">需要保存的文档</param>
        /// <exception cref="NotSupportedException"><paramref name="idoc"/>.FilePath 为远程服务器上的文件</exception>
        public static void SaveDocument(IDocument idoc, string path = null) {
            // An explicit path takes priority over idoc.FilePath. Saving to another path leaves
            // idoc.FilePath as it was.
            path = path ?? idoc.FilePath;
            if (path == null) {
                throw new ArgumentNullException(nameof(idoc.FilePath));
            }
            // Paths that begin with OSSAccessory.OSSFilePath, compared case-sensitively, are
            // refused before anything is serialized.
            if (path.StartsWith(OSSAccessory.OSSFilePath, false,System.Globalization.CultureInfo.CurrentCulture)) {
                throw new NotSupportedException($"[XcCore.SaveDocument()] -- {idoc.FilePath} 为远程服务器上的文件，暂不支持保存");
            }
            // The bytes are made before the file is opened, so a failed Export leaves the file as it
            // was.
            var bytes = Export(idoc);
            using (var input = File.Create(path)) {
                input.Write(bytes, 0, bytes.Length);
                input.Flush();
            }

            // The cache push runs only once the file has been written without an exception.
            DocumentCache.Current.PushCache(idoc);
        }

        /// <summary>
        /// Writes the same compressed bytes as SaveDocument, but with no null or remote check and
        /// no DocumentCache push. With both path and FilePath null, File.Create throws
        /// ArgumentNullException.
        /// </summary>
        public static void Backup(IDocument doc, string path = null) {
            path = path ?? doc.FilePath;
            var bytes = Export(doc);
            using (var input = File.Create(path)) {
                input.Write(bytes, 0, bytes.Length);
                input.Flush();
            }
        }
       
        /// <summary>
        /// Appends a copy suffix to the full path, extension included, then adds the extension
        /// again, and returns the first such name with no existing file. For example, "plan.bin"
        /// gives "plan.bin-副本（1）.bin", or "plan.bin-副本（2）.bin" when that file already exists.
        /// </summary>
        internal static string MakePath(string path) {
            int index = 1;
            string temp;
            string extname = Path.GetExtension(path);
            string fullname;
            while (true) {
                temp = $"{path}-副本（{index++}）";
                fullname = temp + extname;
                if (!File.Exists(fullname)) {
                    return fullname;
                }
            }
        }
        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="inputTmp"></param>
        /// <returns></returns>
        static Document CreateDocument(Stream inputTmp) {
            // The serializer reports completeness, messages and ignored members in result. These
            // are logged after OnDocumentLoaded has run, and the document is returned whatever
            // IsCompleted says.
            var serializer = new XmlContractSerializer(typeof(Document));
            var result = new SerializationResult();
            Document doc = serializer.Deserialize(inputTmp, null, out result) as Document;
            //序列化后，必须重新现实关系
            OnDocumentLoaded(doc);
            XcLogs.Info(
                $@"反序列化结果.
IsCompleted: {result.IsCompleted}
Messages: {string.Join("\r\n", result.Messages)}
IgnoreMembers: {string.Join("\r\n", result.IgnoredMembers)}");
            return doc;
        }
        /// <summary>
        /// Sets the status to editing, then binds every element to the document; every group takes
        /// the members its ids name.
        /// </summary>
        static void OnDocumentLoaded(Document doc) {
            // Status is not serialized and has only an internal setter, so a freshly read document
            // keeps the default until this line.
            doc.Status = DocumentStatus.StatusOfEditting;
            //读取后重新关联
            DocumentDerivation.Resolve(doc);
        }

        /// <summary>
        /// Adds the content of other to doc. The content is taken from a copy of other (written and
        /// read back), so the merged objects share no reference with other, which stays as it is.
        /// </summary>
        internal static void Merger(Document doc, Document other) {
            // Export then Import builds the copy, and that copy already runs through
            // OnDocumentLoaded and Resolve before its items are moved.
            Document copy = (Document)Import(Export(other));
            // Each ToList takes a snapshot first. Each Add runs doc's adding callback, so the
            // copied items enter doc's shared cache under their UniqueIds.
            foreach (var item in copy.Materials.ToList()) doc.Materials.Add(item);
            foreach (var item in copy.Sections.ToList()) doc.Sections.Add(item);
            foreach (var item in copy.Levels.ToList()) doc.Levels.Add(item);
            foreach (var item in copy.Loads.ToList()) doc.Loads.Add(item);
            foreach (var item in copy.Storeys.ToList()) doc.Storeys.Add(item);
            foreach (var item in copy.ModelObjects.ToList()) doc.ModelObjects.Add(item);
            foreach (var item in copy.Components.ToList()) doc.Components.Add(item);
            foreach (var item in copy.Groups.ToList()) doc.Groups.Add(item);
            foreach (var item in copy.Plots.ToList()) doc.Plots.Add(item);
            foreach (var item in copy.ExtensionData.ToList()) doc.ExtensionData.Add(item);
            // Resolve runs once, after every collection and the relation table have been merged,
            // so it sees the full combined content.
            doc.Relationship.Merger(copy.Relationship);
            DocumentDerivation.Resolve(doc);
        }

        /// <summary>
        /// Hands offset to the Transform of every model object, which takes it as the new origin.
        /// </summary>
        internal static void Offset(Document doc, GeVector3d offset) {
            // Null entries among the model objects are skipped.
            foreach (var model in doc.ModelObjects) {
                model?.Transform(offset);
            }
        }
        #endregion
    }
}
