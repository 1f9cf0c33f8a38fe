/*
 * A dialog lists every bar shape loaded from the shared database and returns the one chosen on OK
 * through SelectedRebarCal, using DialogResult to close. Next to it, a Dictionary subclass
 * implements IXmlSerializable so that XmlSerializer can write and read its entries as nested key
 * and value elements. A static class holds shared string lists and a nested weight table that
 * drop-downs can bind to.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using RENLATIA.Common;
using System.Xml;
using System.Xml.Serialization;

namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// The shape set (钢筋形状集): lists the bar-shape library's shapes; OK with a shape
    /// selected closes it with the shape as SelectedRebarCal.
    /// </summary>
    public partial class RebarShapeWindow : Arthas.Controls.Metro.MetroWindow
    {
        public RebarShapeWindow()
        {
            InitializeComponent();
            // The shapes are queried once, when the window is built, so the list shows the table
            // as it stood when the window opened.
            LstShapes.ItemsSource = DBSugar._db.Queryable<RebarShapeName>().ToList();
        }

        /// <summary>
        /// The picked shape; null until OK.
        /// </summary>
        public RebarShapeName SelectedRebarCal { get; private set; }

        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            // With nothing selected, OK does nothing: the window stays open and SelectedRebarCal
            // stays null.
            if (LstShapes.SelectedItem == null)
                return;
            SelectedRebarCal = (RebarShapeName)LstShapes.SelectedItem;
            // For a window opened with ShowDialog, setting DialogResult closes it and makes
            // ShowDialog return true.
            DialogResult = true;
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            // This closes the dialog with ShowDialog returning false; SelectedRebarCal is only set
            // by OK, so it stays null.
            DialogResult = false;
        }
    }

    /// <summary>
    /// Dictionary that XmlSerializer writes as one
    /// &lt;item&gt;&lt;key&gt;…&lt;/key&gt;&lt;value&gt;…&lt;/value&gt;&lt;/item&gt; element per
    /// entry. GetSchema returns null, as IXmlSerializable allows.
    /// </summary>
    [Serializable]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {public SerializableDictionary()
            : base() { }

        public void WriteXml(XmlWriter write)
        {
            // One serializer per type is created for each call and reused for every entry.
            System.Xml.Serialization.XmlSerializer KeySerializer = new System.Xml.Serialization.XmlSerializer(typeof(TKey));
            System.Xml.Serialization.XmlSerializer ValueSerializer = new System.Xml.Serialization.XmlSerializer(typeof(TValue));
            // XmlSerializer writes the dictionary's own wrapping element itself, so only the item
            // elements are written here.
            foreach (TKey key in this.Keys)
            {
                write.WriteStartElement("item");
                write.WriteStartElement("key");
                // The key serializer writes its own root element inside key, so a string key
                // becomes a string element nested in key.
                KeySerializer.Serialize(write, key);
                write.WriteEndElement();
                write.WriteStartElement("value");
                ValueSerializer.Serialize( write, this[key] );
                write.WriteEndElement();      
                write.WriteEndElement();
            }                     
        }

        public void ReadXml(XmlReader reader)
        {
            System.Xml.Serialization.XmlSerializer KeySerializer = new System.Xml.Serialization.XmlSerializer(typeof(TKey));
            System.Xml.Serialization.XmlSerializer ValueSerializer = new System.Xml.Serialization.XmlSerializer(typeof(TValue));
            // Steps past the wrapping element before reading the items.
            bool isEmpty = reader.IsEmptyElement;
            // IsEmptyElement is captured before Read moves past the wrapper; an empty wrapper
            // leaves the dictionary with no entries.
            reader.Read();
            if (isEmpty)
                return;
            while(reader.MoveToContent() != XmlNodeType.EndElement)
            {
            reader.ReadStartElement("item");
            reader.ReadStartElement("key");
            TKey key = default(TKey);

            if (XmlNodeType.Element != reader.NodeType)
            {
                continue;
            }

            string str;
            // Guid keys are read as element text and parsed with the Guid constructor, while every
            // other key type goes through the key serializer.
            if(typeof(TKey).Name == "Guid")
            {
                   str = reader.ReadElementString();
                   key = (TKey)(object)new Guid(str);
            }
            else
                 key = (TKey)KeySerializer.Deserialize(reader);
            reader.ReadEndElement();
            reader.ReadStartElement("value");
            TValue value = default(TValue);

            if (XmlNodeType.Element != reader.NodeType)
            {
                continue;
            }

            // String values are read as the text of their inner element and then converted; all
            // other value types are deserialized.
            if (typeof(TValue).Name != "String")
                value = (TValue)ValueSerializer.Deserialize(reader);
            else
            {
                str = reader.ReadElementString();
                value = (TValue)Convert.ChangeType(str, typeof(TValue));
            }

            reader.ReadEndElement();

            // Dictionary.Add throws if the key is already present, so a document with a repeated
            // key fails partway through.
            this.Add(key, value);
            reader.ReadEndElement();
            }
            // This consumes the wrapper's end tag, leaving the reader positioned just after the
            // dictionary.
            reader.ReadEndElement();
        }

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }
    }
    /// <summary>
    /// 下拉框数据源
    /// </summary>
    public static class ComboBoxDatas
    {
        /// <summary>
        /// Shared static lists for the drop-downs. They stay null until code assigns them.
        /// </summary>
        public static List<string> ReinforcedBarTypes { get; set; }
        public static List<string> RebarTypes { get; set; }       
        public static List<string> LapCategorys { get; set; }
        public static List<string> RebarCategorys { get; set; }
        public static List<string> RebarDiameters { get; set; }
        public static List<string> RebarGrades { get; set; }
        /// <summary>
        /// This is a two-level lookup: an outer string key selects an inner dictionary, and a
        /// string key in that inner dictionary gives a double.
        /// </summary>
        public static Dictionary<string, Dictionary<string, double>> WeightDiameters { get; set; }
    }
}
