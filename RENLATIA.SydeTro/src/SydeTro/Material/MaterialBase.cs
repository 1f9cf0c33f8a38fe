/*
 * The base for every material type. Each material carries a type, descriptive strings and the
 * document it belongs to. Its identity for the document is HashKey, built from type and text
 * fields, which serves as both its SID and UniqueId. Create maps a MaterialType to a concrete
 * subclass. The document is attached on deserialization and detached on removal.
 */
using System;
using RENLATIA.SydeTro.Utils;
using System.ComponentModel;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Framework;
using System.Collections.Concurrent;
using RENLATIA.SydeTro.Rebar;

namespace RENLATIA.SydeTro.Material
{
    /// <summary>
    /// The XmlInclude list lets XmlSerializer read and write each derived material through a
    /// MaterialBase reference.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(Default))]
    [XmlInclude(typeof(WallHole))]
    [XmlInclude(typeof(Wood))]
    [XmlInclude(typeof(Rebar))]
    [XmlInclude(typeof(Curtain))]
    [XmlInclude(typeof(Concrete))]
    [XmlInclude(typeof(FloorHole))]
    [XmlInclude(typeof(Steel))]
    [XmlInclude(typeof(Brick))]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class MaterialBase : NotifyPropertyChangedBase, ICloneable, IElement
    {
        /// <summary>
        /// The document is not persisted. It is restored through IElement.OnDeserialized.
        /// </summary>
        [NonSerialized]
        IDocument _Document;
        public abstract MaterialType Type { get; }

        public virtual string Name { get; set; }

        public string Area { get; set; }

        public string Standard { get; set; }

        public string Grade { get; set; }

        public IDocument Document
        {
            get { return _Document; }
        }
        public string HashKey
        {
            get {
                // The null separators keep fields from running together. Name "ab" with Area ""
                // and Name "a" with Area "b" give different keys, and null fields count as empty.
                return this.Type.ToString() + "\0" + ((this.Name ?? "")) + "\0" + ((this.Area ?? "")) + "\0" + ((this.Standard ?? "")) + "\0" +
                    ((this.Grade ?? ""));
            }
        }

        public override string ToString()
        {
            return "M:" + this.Name;
        }

        /// <summary>
        /// Only Steel and Rebar receive the name. Concrete gets its default grade, and unknown
        /// types fall back to Default.
        /// </summary>
        public static MaterialBase Create(MaterialType type, string name)
        {
            switch (type)
            {
                case MaterialType.Concrete:
                    return new Concrete();

                case MaterialType.Steel:
                    return CreateSteel(name);

                case MaterialType.Rebar:
                    return new Rebar(name);

                case MaterialType.Curtain:
                    return new Curtain();

                case MaterialType.Brick:
                    return new Brick();

                case MaterialType.Hole_Wall:
                    return new WallHole();

                case MaterialType.Hole_Floor:
                    return new FloorHole();

                case MaterialType.Wood:
                    return new Wood();

                case MaterialType.Default:
                default:
                    return new Default();
            }
        }
        public static Concrete CreateConcrete(ConcreteLevel level)
        {
            return new Concrete(level);
        }

        public static Steel CreateSteel(string name)
        {
            return new Steel(name);
        }

        /// <summary>
        /// None of the material classes in these files override these three methods, so calling
        /// them on any of those materials throws.
        /// </summary>
        public virtual object Clone()
        {
            throw new NotSupportedException(this.GetType().Name + "不支持该功能");
        }

        public virtual void CopyFrom(object srcObj)
        {
            throw new NotSupportedException(this.GetType().Name + "不支持该功能");
        }

        public virtual bool IsEquals(object obj)
        {
            throw new NotSupportedException(this.GetType().Name + "不支持该功能");
        }

        // A material is known by its key, which the document's lookup cache also uses.
        string IElement.SID => HashKey;
        string IElement.UniqueId => HashKey;

        void IElement.OnDeserialized(IDocument doc)
        {
            // The document is held in the non-serialized field until OnRemoving clears it.
            this._Document = doc;
        }

        void IElement.OnRemoving()
        {
            this._Document = null;
        }
    }
}
