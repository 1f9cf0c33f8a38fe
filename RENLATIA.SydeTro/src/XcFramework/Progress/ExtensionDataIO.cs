/*
 * Saves one object of type T into the element's extension data bytes and loads it back, with a
 * feature-byte prefix from an ExtensionDataType marking which kind of data the bytes hold. Save
 * serializes with protobuf and passes the prefix and payload to ByteTool.get_Inserted before
 * writing the bytes back. Load and LoadNoNew read the bytes, check that the prefix is there, get
 * the payload from ByteTool.get_AfterFiltr and deserialize it. The new() constraint lets Load
 * return a fresh T when nothing usable is stored.
 */
using System;
using System.IO;
using System.Linq;
using RENLATIA.SydeTro.Utils;


namespace RENLATIA.XcFramework.Progress
{
    public class ExtensionDataIO<T> where T : new()
    {
        /// <summary>
        /// 特征码
        /// </summary>
        protected byte[] Features;

        public ExtensionDataIO(ExtensionDataType dataType)
        {
            Features = dataType.Features;
        }

        /// <summary>
        /// 加载方式，根据特征来自动匹配并反序列化，如果加载失败或不存在则新建一个对象
        /// </summary>
        /// <returns></returns>
        public T Load()
        {
            var bytes = ElementHelper.GetExtensionDataBytes();
            if (bytes == null)
            {
                return new T();
            }

            // Bytes tagged with another type's prefix are not deserialized; a fresh T is returned
            // instead.
            if (!CheckFeatures(bytes))
            {
                return new T();
            }

            byte[] dataBytes = ByteTool.get_AfterFiltr(bytes, Features, 0, ByteTool.CheckMode.Same);
            // A null deserialization result also falls back to a new T.
            var data = Deserialize(dataBytes) ?? new T();
            return (T)data;
        }

        /// <summary>
        /// 加载方式，根据特征来自动匹配并反序列化，如果加载失败则返回空
        /// </summary>
        /// <returns></returns>
        public T LoadNoNew()
        {
            var bytes = ElementHelper.GetExtensionDataBytes();
            if (bytes == null)
            {
                // Unlike Load, missing or mismatched data gives default(T), which is null for
                // reference types.
                return default;
            }

            if (!CheckFeatures(bytes))
            {
                return default;
            }

            var dataBytes = ByteTool.get_AfterFiltr(bytes, Features, 0, ByteTool.CheckMode.Same);
            var data = Deserialize(dataBytes);
            return (T)data;
        }

        /// <summary>
        /// 保存
        /// </summary>
        public void Save(T data)
        {
            var dataBytes = Serialize(data);
            var newBytes = ByteTool.get_Inserted(Features, dataBytes, 0, 0);
            ElementHelper.SetExtensionDataBytes(newBytes);
        }

        /// <summary>
        /// 判断该模块是否存在
        /// </summary>
        public bool CheckFeatures(byte[] bytes)
        {
            // IsCheck returns true when the stored byte at the given index differs from the given
            // byte; the range covers Features.Length bytes from index 0.
            return ByteTool.get_IsHead(bytes, Features,
                new ByteCheck { byteArr = bytes }.IsCheck,
                new ByteTool.Range(0, 0, Features.Length));
        }

        /// <summary>
        /// 序列化
        /// </summary>
        static byte[] Serialize(object obj)
        {
            using (var ms = new MemoryStream())
            {
                ProtoBuf.Serializer.Serialize(ms, obj);
                return ms.ToArray();
            }
        }
        /// <summary>
        /// 反序列化
        /// </summary>
        static object Deserialize(byte[] data)
        {
            using (var ms = new MemoryStream(data))
            {
                // The result comes back boxed as object, and the callers cast it back to T.
                return ProtoBuf.Serializer.Deserialize<T>(ms);
            }
        }

        sealed class ByteCheck
        {
            public byte[] byteArr;

            public bool IsCheck(byte p_obj, int p_index) => byteArr[p_index] != p_obj;
        }
    }
}
