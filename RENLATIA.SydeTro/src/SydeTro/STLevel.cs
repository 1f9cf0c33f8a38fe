using System;
using System.Xml.Serialization;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Base;
using RENLATIA.SydeTro.Framework;

namespace RENLATIA.SydeTro
{
  /// <summary>
  /// Two levels are equal when their names match, so a set or dictionary keyed on STLevel merges
  /// levels that share a name whatever their elevation or id.
  /// </summary>
  [Serializable]
  public sealed class STLevel : STObject
  {
    private string _name = STParam.STD_FLOOR;
    private string _layerName = "0";
    private double _elevation = 0;
    private int _id = 0;
    private bool _isValid = false;

    public int Id { get => _id; set => _id = value; }
    /// <summary>
    /// 默认名为取标准层
    /// </summary>
    public string Name { get => _name; set => _name = value; }
    public string LayerName { get => _layerName; set => _layerName = value; }
    public double Elevation { get => _elevation; set => _elevation = value; }
    public bool IsValid { get => _isValid; set => _isValid = value; }

    public STLevel()
    {
      this.UniqueId = Guid.NewGuid().ToString();
    }
    public STLevel(string name, double elevation)
    {
      this.Name = name;
      this.Elevation = elevation;

      this.UniqueId = Guid.NewGuid().ToString();
    }

    [XmlIgnore]
    public override string SID { get; set; } = "";

    /// <summary>
    /// MemberwiseClone is shallow but every field is a string or value type, so the clone shares no
    /// mutable state; the UniqueId is copied too, so the clone keeps the same identity.
    /// </summary>
    public override object Clone()
    {
      return this.MemberwiseClone();
    }

    /// <summary>
    /// The hash uses Name only, matching Equals; changing Name while the level sits in a hash set
    /// or dictionary loses it there. A null Name throws here.
    /// </summary>
    public override int GetHashCode()
    {
      return this.Name.GetHashCode();
    }
    public override bool Equals(object obj)
    {
      if (obj is STLevel stLevel)
        return this.Name == stLevel.Name;
      return false;
    }
    public override string ToString()
    {
      string str1 = "Class Name: STLevel";
      string str2 = "Name: " + this.Name + ";\r";
      string str3 = str1 + "\r" + str2;
      return ((str3 + "Elevation: " + this.Elevation.ToString() + ";\r"));
    }
  }
}
