/*
 * Storey holds one storey's data: its index, name, base elevation, height, pad thickness, the
 * standard-layer and rebar-layer numbers, and a StoreyConfig. Most setters return early when the
 * new value equals the stored one. Create builds a storey with defaults and four config levels,
 * runs the caller's init, then copies the final height into the Meta level. OnSynchronizing first
 * merges the other storey's Config, then its scalar properties, folding every result into one
 * flag. The member lists and OwnerLevel are XmlIgnore, so only the scalar fields and Config are
 * serialized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro;
using System.Xml;
using System.Xml.Serialization;

namespace RENLATIA.SydeTro
{
  /// <summary>
  /// 层的数据信息：
  /// 层名
  /// 底标高
  /// 层高
  /// 构造标准层
  /// 配筋标准层(承台筏板，梁配筋标准层。楼板是否一层一楼)
  /// </summary>
  /// <seealso cref="STObject" />
  [Serializable]
  public sealed class Storey : STObject
  {
    /// <summary>
    /// 加入文档的楼层集合并绑定到该文档
    /// </summary>
    public void SetOwner(IDocument doc)
    {
      // The storey joins doc.Storeys before OnDeserialized is called with the same document.
      doc.Storeys.Add(this);
      ((IElement)this).OnDeserialized(doc);
    }

    private int _index = 0;
    private string _name = "";
    /// <summary>
    /// 结构标准层标志
    /// </summary>
    private string _stdNumber = "0";
    /// <summary>
    /// 配筋标准层标志(不带梁楼板)
    /// </summary>
    private string _stdRebarNumber = "0";
    /// <summary>
    /// 配筋标准层标志（梁）
    /// </summary>
    private string _stdRebarNumberForBeam = "0";
    /// <summary>
    /// 配筋标准层标志（楼板）
    /// </summary>
    private string _stdRebarNumberForFloor = "0";

    /// <summary>
    /// 本层底标高
    /// </summary>
    private double _baseElevation = 0;
    /// <summary>
    /// 本层层高
    /// </summary>
    private double _height = 0;
    /// <summary>
    /// 基础垫层厚度（是否在每层中添加这个垫层厚度）
    /// </summary>
    private double _skinThikness = 0;
    /// <summary>
    /// Defaults to false for a plain new Storey, but Create sets it to true.
    /// </summary>
    private bool _canUserEdit = false;
    /// <summary>
    /// 配置
    /// </summary>
    private StoreyConfig _config = null;
    /// <summary>
    /// 层名的名称
    /// </summary>
    public string Name {
      get { return _name; }
      set
      {
        // Strings are compared with ordinal ==, so a name differing only in case is stored.
        if (_name == value)
          return;

        _name = value;
      }
    }
    /// <summary>
    /// 层的序列
    /// </summary>
    public int Index
    {
      get { return _index; }
      set
      {
        if (_index == value)
          return;

        _index = value;
      }
    }
    /// <summary>
    /// 自然层号: the storey's number, its Index, as text.
    /// </summary>
    public string ZNum => Index.ToString();
    /// <summary>
    /// 用来标识是否为结构标准层构件。
    /// </summary>
    public string StdNumber {
      get { return _stdNumber; }
      set
      {
        if (_stdNumber.Equals(value))
          return;

        _stdNumber = value;
      }
    }
    /// <summary>
    /// 结构标准层的节点
    /// </summary>
    /// <value>约定层名 + StdNumber</value>
    public string KeyOfStdStorey {
      // The key joins the name and number with an underscore, e.g. Name "F2" and StdNumber "1"
      // give "F2_1". Two storeys with the same StdNumber but different names therefore get
      // different keys.
      get { return Name + "_" + StdNumber; }
    }
    /// <summary>
    /// 配筋标准层楼板结束节点
    /// </summary>
    public string KeyOfFloorRebarStorey {
      // Built like KeyOfStdStorey, but from StdRebarNumberForFloor, e.g. "F2_0" with the default
      // floor number.
      get { return Name + "_" + StdRebarNumberForFloor; }
    }
    /// <summary>
    /// 配筋标准层的标志（不带与梁、楼板）
    /// </summary>
    public string StdRebarNumber {
      get { return _stdRebarNumber; }
      set
      {
        if (_stdRebarNumber.Equals(value))
          return;

        _stdRebarNumber = value;
      }
    }
    
    /// <summary>
    /// The beam rebar standard-layer flag. It defaults to "0", Create leaves it so, and
    /// OnSynchronizing copies it.
    /// </summary>
    public string StdRebarNumberForBeam
    {
      get { return _stdRebarNumberForBeam; }
      set
      {
        if (_stdRebarNumberForBeam.Equals(value))
          return;

        _stdRebarNumberForBeam = value;
      }
    }
    /// <summary>
    /// 与楼板构件相关的配筋标准层标识
    /// </summary>
    [XmlAttribute("NumRFloor")]
    public string StdRebarNumberForFloor {
      // In XML this property is written as an attribute named NumRFloor, not as a child element.
      get { return _stdRebarNumberForFloor; }
      set
      {
        if (_stdRebarNumberForFloor.Equals(value))
          return;

        _stdRebarNumberForFloor = value;
      }
    }
    /// <summary>
    /// 本层的底标高
    /// </summary>
    public double Elevation {
      get { return _baseElevation; }
      set
      {
        if (_baseElevation == value)
          return;

        _baseElevation = value;
      }
    }
    /// <summary>
    /// 本层的顶标高
    /// </summary>
    public double ElevationTop {
      // The top elevation is computed, not stored, e.g. Elevation 3000 and Height 3300 give 6300.
      get { return Elevation + Height; }
    }
    /// <summary>
    /// 构造标砖层的底标高
    /// </summary>
    [XmlIgnore]
    public double ElevationMeta {
      // Falls back to the storey's own base elevation when Config or its Meta level is null.
      get => _config?.Meta?.Elevation ?? _baseElevation;
      // The setter writes through Config.Meta with no null check, so Config and Meta must both be
      // set before assigning.
      set => _config.Meta.Elevation = value;
    }
    /// <summary>
    /// 构造标准层的顶标高
    /// </summary>
    [XmlIgnore]
    public double ElevationMetaTop {
      // Falls back to ElevationTop when Config or its Meta level is null.
      get => _config?.Meta?.ElevationTop ?? ElevationTop;
    }
    /// <summary>
    /// 取得或设置此层结构层高
    /// </summary>
    public double Height {
      get { return _height; }
      set
      {
        if (_height == value)
          return;

        _height = value;
      }
    }

    /// <summary>
    /// 基础垫层厚度
    /// </summary>
    public double SkinThikness {
      get { return _skinThikness; }
      set
      {
        if (_skinThikness == value)
          return;

        _skinThikness = value;
      }
    }
    /// <summary>
    /// 配置
    /// </summary>
    public StoreyConfig Config {
      get => _config;
      set
      {
        if (_config == value)
          return;

        _config = value;
      }
    }
    /// <summary>
    /// 所属标高：the elevation at which the storey lists its members (null: none, the storey
    /// lists none by elevation).
    /// </summary>
    [XmlIgnore]
    public double? OwnerLevel { get; set; }
    /// <summary>
    /// Whether OwnerLevel is set.
    /// </summary>
    [XmlIgnore]
    public bool HasElevation => OwnerLevel.HasValue;
    /// <summary>
    /// 本层的梁、支撑、柱、板、墙; a member removed from the document leaves null in its place.
    /// </summary>
    [XmlIgnore]
    public List<STSegment> Beams { get; set; }
    /// <summary>
    /// The member lists have no initializer, so each stays null until assigned.
    /// </summary>
    [XmlIgnore]
    public List<STSegment> Braces { get; set; }
    [XmlIgnore]
    public List<STSegment> Columns { get; set; }
    [XmlIgnore]
    public List<STSegment> Plates { get; set; }
    [XmlIgnore]
    public List<STSegment> Walls { get; set; }
    /// <summary>
    /// 取得或设置此构件是否支持用户编辑
    /// </summary>
    public bool CanUserEdit {
      get => _canUserEdit;
      set => _canUserEdit = value;
    }
    #region Method
    /// <summary>
    /// 指定的高程，是否落在本层范围内（包含边界）
    /// </summary>
    /// <param name="elev">标高</param>
    /// <returns></returns>
    public bool IsInclude(double elev)
    {
      // Both bounds count as inside, e.g. with Elevation 0 and Height 3300, an elevation of 3300
      // gives a top difference of 0, which is non-positive, so it is included.
      return ((elev - Elevation) / STParam.Tol).IsNonNegative() &&
             ((elev - ElevationTop) / STParam.Tol).IsNonPositive();
    }
    /// <summary>
    /// 创建新的层
    /// </summary>
    /// <param name="init">设置</param>
    /// <returns></returns>
    public static Storey Create(Action<Storey> init = null)
    {
      // Fields are set directly, bypassing the setters. Elevation is left at 0 and the beam and
      // floor rebar numbers stay "0".
      var anInstance = new Storey {
        _index = 1,
        _name = "新建标准层",
        _canUserEdit = true,
        _stdNumber = STParam.STD,
        _stdRebarNumber = STParam.STDRebar,

        _height = 3300,
        _skinThikness = 0,
        Config = new StoreyConfig {
          Meta = new StoreyConfig.Level {
            Index = 1,
            Name = "构造标准层",
            Elevation = 0,
          },

          Beam = new StoreyConfig.Level {
            Index = 1,
            Name = "梁配筋标准层",
            Elevation = 0,
          },

          Floor = new StoreyConfig.Level {
            Index = 1,
            Name = "楼板配筋标准层",
            Elevation = 0,
          },

          Wall = new StoreyConfig.Level {
            Index = 1,
            Name = "墙配筋标准层",
            Elevation = 0,
          },
        }

      };
      // init runs after the defaults, so the caller can override any of them, including Height or
      // Config.
      init?.Invoke(anInstance);
      // Meta.Height is copied after init so it follows the caller's final height. If init cleared
      // Config or Meta, this line throws.
      anInstance.Config.Meta.Height = anInstance.Height;
      return anInstance;
    }
    protected override bool OnSynchronizing(SynchronizeObject obj, SynchronizeObject.SyncMode mode)
    {
      bool bRet = base.OnSynchronizing(obj, mode);

      // When the other object is not a Storey, only the base result is returned.
      if (!(obj is Storey it))
        return bRet;

      {
        Framework.Synchronize.LastOne = this;
        // The config is synchronized before the scalar properties. Its result is OR-ed with bRet
        // so an earlier change is never lost.
        bRet = Framework.Synchronize.SyncStrategy(it.Config, Config, mode).Or(bRet);
        // Each of the nine properties below goes through SetValue by nameof, and its result is
        // folded into bRet by SyncResult. CanUserEdit is not among them.
        bRet = SyncResult(Framework.Synchronize.SetValue(this, nameof(Name), it.Name, mode), bRet);
        bRet = SyncResult(Framework.Synchronize.SetValue(this, nameof(Index), it.Index, mode), bRet);
        bRet = SyncResult(Framework.Synchronize.SetValue(this, nameof(Elevation), it.Elevation, mode), bRet);
        bRet = SyncResult(Framework.Synchronize.SetValue(this, nameof(Height), it.Height, mode), bRet);
        bRet = SyncResult(Framework.Synchronize.SetValue(this, nameof(SkinThikness), it.SkinThikness, mode), bRet);
        bRet = SyncResult(Framework.Synchronize.SetValue(this, nameof(StdNumber), it.StdNumber, mode), bRet);
        bRet = SyncResult(Framework.Synchronize.SetValue(this, nameof(StdRebarNumber), it.StdRebarNumber, mode), bRet);
        bRet = SyncResult(Framework.Synchronize.SetValue(this, nameof(StdRebarNumberForBeam), it.StdRebarNumberForBeam, mode), bRet);
        bRet = SyncResult(Framework.Synchronize.SetValue(this, nameof(StdRebarNumberForFloor), it.StdRebarNumberForFloor, mode), bRet);
      }
      return bRet;
    }
    #endregion
  }
}
