/*
 * Base for outline rebar groups that holds level, diameter and count and derives area as PI4·d²·n.
 * It also offers string construction and XML-round-trip cloning to subclasses. IsEmpty relies on
 * GetArea, so a subclass that overrides GetArea also changes IsEmpty.
 */
using System;
using RENLATIA.SydeTro.Utils;
using System.Xml.Serialization;
using System.ComponentModel;
using RENLATIA.SydeTro.Framework;
namespace RENLATIA.SydeTro.Rebar.Outline
{
    /// <summary>
    /// 轮廓模型的基类
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(OLongitudinal))]
    [XmlInclude(typeof(OHoop))]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class OutlineBase : NotifyPropertyChangedBase
    {
        protected OutlineBase() { }

        /// <summary>
        /// 由字符串值创建
        /// </summary>
        public static T FromString<T>(string value) where T : OutlineBase, IStringConvertable, new()
        {
            var result = new T();
            // Parsing happens in T's SValue setter; this method only creates the instance and
            // assigns the text.
            result.SValue = value;
            return result;
        }

        /// <summary>
        /// 是否是空配筋：没有钢筋面积
        /// </summary>
        public bool IsEmpty => GetArea() == 0;

        /// <summary>
        /// 钢筋级别
        /// </summary>
        public Level Level
        {
            get { return _level; }
            set { SetProperty(ref _level, value, () => Level); }
        }

        /// <summary>
        /// 直径，单位：mm
        /// </summary>
        public int Diameter
        {
            get { return _diameter; }
            set { SetProperty(ref _diameter, value, () => Diameter); }
        }

        /// <summary>
        /// Count:数量
        /// </summary>
        public int Count
        {
            get { return _count; }
            set { SetProperty(ref _count, value, () => Count); }
        }

        /// <summary>
        /// 获得钢筋面积，单位：mm2
        /// </summary>
        /// <returns></returns>
        public virtual double GetArea()
        {
            // PI4 approximates π/4, so d = 20 with 4 bars gives 0.78538·400·4 = 1256.608 mm2.
            return PI4 * Diameter * Diameter * Count;
        }

        /// <summary>
        /// A deep copy as a T, made by an XML round trip.
        /// </summary>
        public T Clone<T>() where T : OutlineBase
        {
            // The cast throws InvalidCastException when this object is not a T.
            return MySerializer.CloneFromXMLSerialize((T)this);
        }

        private Level _level;
        private int _diameter;
        /// <summary>
        /// Protected so that subclasses may assign it directly, outside the Count setter.
        /// </summary>
        protected int _count;
        public const double PI4 = 0.78538;
    }
}
