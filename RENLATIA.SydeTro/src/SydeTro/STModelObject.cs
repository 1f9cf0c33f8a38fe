using System.ComponentModel;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Longitudinal;
using System.Xml.Serialization;

namespace RENLATIA.SydeTro
{
  /// <summary>
  /// STModelObject 的描述。
  /// 模型用的对象基类
  /// </summary>
  [XmlInclude(typeof(STGrid))]
  [XmlInclude(typeof(STBeam))]
  [XmlInclude(typeof(STColumn))]
  [XmlInclude(typeof(STFloor))]
  [XmlInclude(typeof(STFittingOfPolygon))]
  [XmlInclude(typeof(STColumnOfPolygon))]
  [XmlInclude(typeof(STBeamOfPolygon))]
  [XmlInclude(typeof(STBarOfPolygon))]
  [XmlInclude(typeof(STBraceOfPolygon))]
  [XmlInclude(typeof(STBrace))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Floor.STFloorC))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Building.STRoof))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Building.STStair))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Building.STRailing))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Building.STCanopy))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Wall.STWall))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Wall.STWallC))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Wall.STWallColumn))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Beam.Rect.STBeamCRect))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Beam.Cross.STBeamCCross))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Bracket.STBracket))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Column.Rect.STColumnCRect))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Column.Round.STColumnCRound))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Column.Cross.STColumnCCross))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Brace.Cross.STBraceCCross))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Fitting.STDoor))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Fitting.STSpecialityEquipment))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Fitting.STEntityHole))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Fitting.STGeneralFitting))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Fitting.STWallSweep))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Fitting.STCurtainGridLine))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Fitting.STMullion))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Fitting.Tizi.STWindow))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Fitting.STHole))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Fitting.STEmbe))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Fitting.STColumnCap))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Base.STFoundationBeam))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Base.STFooting))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Base.STSingleBasic))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Base.STPullBeam))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Base.STPile))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Base.STRaft))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Base.STColumnPier))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Base.STCap))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Base.STFoundationColumn))]
  [XmlInclude(typeof(RENLATIA.SydeTro.Base.STFoundationSPline))]
  public abstract class STModelObject : STObject, IModel
  {
    /// <summary>
    /// 加入文档的模型集合并绑定到该文档
    /// </summary>
    public void SetOwner(IDocument doc)
    {
      doc.ModelObjects.Add(this);
      ((IElement)this).OnDeserialized(doc);
    }

    /// <summary>
    /// 是同一个点吗
    /// </summary>
    public const double TOL = 0.1;
    #region 成员
    /// <summary>
    /// 构件的图层序列
    /// </summary>
    private int _LayerIndex = 0;

    private string _Name = "";

    /// <summary>
    /// 空纵线：没有纵轴线的构件使用
    /// </summary>
    protected static readonly LongNull NullLongitudinal = LongNull.Instance;

    /// <summary>
    /// 纵线编号
    /// </summary>
    private LongBase _Longitudinal = NullLongitudinal;
    #endregion

    public STModelObject This => this;
    /// <summary>
    /// 类型
    /// </summary>
    public virtual Category Category => Category.Unknow;
    /// <summary>
    /// 没有提取真实图元:
    /// 主要是构造大样、隔板辅助数据
    /// </summary>
    public virtual bool IsVirtualModel => false;
    /// <summary>
    /// 构件的名称
    /// </summary>
    public string Name {
      get => _Name;
      set {
        if (_Name == value)
          return;
        _Name = value;
      }
    }
    public string GetName()
    {
      return Name;
    }

    /// <summary>
    /// 构件的图层序列
    /// </summary>
    public int LayerIndex {
      get => _LayerIndex;
      set {
        if (value == _LayerIndex)
          return;
        _LayerIndex = value;
      }
    }
    /// <summary>
    /// 纵线编号
    /// </summary>
    public virtual LongBase Longitudinal {
      get => _Longitudinal;
      set {
        // EqualsEx is called on the incoming value, and a null value is only replaced by
        // NullLongitudinal on the next line.
        if (value.EqualsEx(_Longitudinal))
          return;
        _Longitudinal = value ?? NullLongitudinal;
      }
    }
    /// <summary>
    /// 连接构件：the segments this object joins at its ends and sides; null until they are found.
    /// </summary>
    [XmlIgnore]
    public STSegmentSlots Segments { get; set; }
    /// <summary>
    /// 构件长度：纵轴线的长度
    /// </summary>
    [XmlIgnore]
    public double ElementLength => Longitudinal.Length;
    /// <summary>
    /// 构件在分析楼层上的层带：构件属于该层（LayerIndex 为该层序号）时为该层的底标高与层高，否则为 null
    /// </summary>
    public XcAnalysis.Model.LayerRelation this[XcAnalysis.Model.AnLayer layer]
    {
      get
      {
        if (layer == null || layer.Index != LayerIndex)
          return null;
        return new XcAnalysis.Model.LayerRelation { Elevation = layer.Elevation, Height = layer.Height };
      }
    }
    /// <summary>
    /// 纵轴线上的偏移距离、是否需要调整
    /// </summary>
    public virtual bool SouldSwap => (Longitudinal as LongCurve)?.DistOfOffy < 0;
    /// <summary>
    /// 置构件改动标志
    /// </summary>
    public void ThisChanged()
    {
      OnPropertyChanged();
    }
    /// <summary>
    /// 更改线性对象的几何基准点
    /// 这个方法用于把图像空间的线性对象转换到以外包矩形的左下角为原点的坐标系中
    /// 在导出之后，为了减少运算量，把图像空间的线性对象转换到新坐标系中地形的坐标系中。
    /// 对于数据来说，不能仅仅转换坐标系，如果转换到以外包矩形的左下角为原点的坐标系中
    /// 那么，要处理一些数据的值
    /// </summary>
    /// <param name="offset">要偏移的距离</param>
    public virtual void Transform(GeVector3d offset)
    {
      if (Longitudinal is LongGrid longGrid)
        longGrid.Transform(offset);
    }
    /// <summary>
    /// 取得在纵轴坐标下的本点的偏移
    /// </summary>
    /// <param name="curve"></param>
    /// <param name="bNear"></param>
    /// <param name="dDist">指定的方向</param>
    /// <returns></returns>
    public virtual double GetOffsetY(LongBase curve, bool? bNear = true, double dDist = 0)
    {
      // Falls back to NullLongitudinal.Distance only when Longitudinal is null, which the setter
      // normally prevents.
      return Longitudinal?.GetOffsetY(curve, bNear, dDist) ?? NullLongitudinal.Distance;
    }
    /// <summary>
    /// 交换 Longitudinal 、Layer。
    /// </summary>
    public virtual void Swap()
    {
      // The curve is rebuilt with offset 0 but the same start, end and end offsets; any other axis
      // type is reset to NullLongitudinal.
      if (Longitudinal is LongCurve curveAB)
        Longitudinal = new LongCurve(curveAB.Start, curveAB.End, 0, curveAB.StartOffset, curveAB.EndOffset);
      else
        Longitudinal = NullLongitudinal;
    }
    /// <summary>
    /// 调整方向
    /// </summary>
    /// <returns>成功或失败</returns>
    public virtual bool AjustDirection()
    {
      // A curve whose ends lie within 1.0E-06 of each other in plan is treated as degenerate: the
      // axis is dropped and false is returned.
      if (Longitudinal is LongCurve curveAB && curveAB.Start.Distance2D(curveAB.End) <= GeTol.DTOL)
      {
        Longitudinal = NullLongitudinal;
        return false;
      }
      // Arc curves are never reversed here. For a straight curve with a negative offset, start and
      // end are swapped along with their offsets, and the offset is negated so the member keeps its side.
      if (Longitudinal is LongCurve curveAB1 && curveAB1.DistOfOffy < 0.0 && !curveAB1.ArcMode)
        Longitudinal = new LongCurve(curveAB1.End, curveAB1.Start, -curveAB1.DistOfOffy, curveAB1.EndOffset, curveAB1.StartOffset);
      return true;
    }
    /// <summary>
    /// 更改。
    /// </summary>
    /// <param name="obj">模型構件。</param>
    public virtual bool Update(STModelObject obj)
    {
      // Name and LayerIndex are copied without setting changed; only a changed axis, or the base
      // update, makes this return true.
      bool changed = base.Update(obj);
      if (!(obj is STModelObject stObj))
        return changed;
      Name = stObj.Name;
      LayerIndex = stObj.LayerIndex;
      if (!Longitudinal.EqualsEx(stObj.Longitudinal))
      {
        // The axis is cloned so the two objects never share one mutable LongBase.
        Longitudinal = stObj.Longitudinal.Clone() as LongBase;
        changed = true;
      }
      return changed;
    }
    /// <summary>
    /// 同步数据
    /// </summary>
    /// <param name="obj">带同步的数据信息</param>
    /// <param name="mode">操作方式</param>
    /// <returns>成功或失败</returns>
    protected override bool OnSynchronizing(SynchronizeObject obj, SynchronizeObject.SyncMode mode)
    {
      bool syncArg1 = base.OnSynchronizing(obj, mode);
      // The cast assumes obj is an STModelObject; any other type throws NullReferenceException
      // here.
      bool syncArg2 = SyncResult(Framework.Synchronize.SetValue(this, nameof(Name), (obj as STModelObject).Name, mode), syncArg1);

      return syncArg2;
    }
  }
  /// <summary>
  ///  构件的对象基类
  /// </summary>
  public abstract class STModelWithPoint : STModelObject
  {
    /// <summary>
    /// 基点坐标值:
    /// 该坐标是与其它构件进行处理时使用的基点
    /// </summary>
    public GePoint3d Location { get; set; } = new GePoint3d();
    public double Angle { get; set; } = 0;

    /// <summary>
    /// 调整构件的位置：此函数主要用来辅助调试
    /// </summary>
    /// <param name="offset">偏移距离</param>
    public override void Transform(GeVector3d offset)
    {
      // The offset is subtracted, moving the point into the new origin's frame. For example,
      // Location (1000,500) with offset (200,100) becomes (800,400).
      Location -= offset;
      if (Longitudinal is LongGrid longGrid)
        longGrid.Transform(offset);
    }
  }
}
