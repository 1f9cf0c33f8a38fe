/*
 * Abstract root of every section shape: it holds the shared identity fields (number, name, type
 * names), material type, length, area and rotation, and defines overridable size, area and border
 * hooks whose base versions return zero or null. The long XmlInclude list lets XmlSerializer read
 * and write any listed subtype through a SectionBase reference. Derived classes supply SectionType
 * and usually Specification, Width, Height, GetArea and GetBorder. Specification then feeds
 * ToString, SectionKey and HashKey, and HashKey becomes the IElement SID and UniqueId. The owning
 * document is attached through IElement.OnDeserialized and dropped again through OnRemoving, so
 * Document is null outside that window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Extensions;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Material;
using RENLATIA.SydeTro.Section.Basics;

namespace RENLATIA.SydeTro.Section
{
    // XmlSerializer only recognises the derived types it is told about, so a new SectionBase
    // subclass serialised through a SectionBase-typed member must be added to this list or
    // serialisation fails for it. ExpandableObjectConverter lets property grids expand a section
    // into its own properties.
    [Serializable]
    [XmlInclude(typeof(SectionCapRectangle))]
    [XmlInclude(typeof(SectionCapRegularHexagon))]
    [XmlInclude(typeof(SectionRegularPentagon))]
    [XmlInclude(typeof(SectionCapTRectangle))]
    [XmlInclude(typeof(SectionPileCap))]
    [XmlInclude(typeof(SectionRectangle))]
    [XmlInclude(typeof(SectionPileTube))]
    [XmlInclude(typeof(SectionL))]
    [XmlInclude(typeof(SectionRegularPolygon))]
    [XmlInclude(typeof(SectionCircleHole))]
    [XmlInclude(typeof(SectionBasicFourByLength))]
    [XmlInclude(typeof(SectionTwoBasicLength))]
    [XmlInclude(typeof(SectionSPlineTrapezoid))]
    [XmlInclude(typeof(SectionFoundationBeamT))]
    [XmlInclude(typeof(SectionFourBasicWidth))]
    [XmlInclude(typeof(SectionTwoBasicWidth))]
    [XmlInclude(typeof(SectionBasicCone))]
    [XmlInclude(typeof(SectionFoundationBeamRect))]
    [XmlInclude(typeof(SectionAreaFloor))]
    [XmlInclude(typeof(SectionCircle))]
    [XmlInclude(typeof(SectionRegularHexagon))]
    [XmlInclude(typeof(SectionPullBeam))]
    [XmlInclude(typeof(SectionAreaSlabFloor))]
    [XmlInclude(typeof(SectionSPlineLieBeam))]
    [XmlInclude(typeof(SectionSPlineCone))]
    [XmlInclude(typeof(SectionPileTubeSteel))]
    [XmlInclude(typeof(SectionSPlineT))]
    [XmlInclude(typeof(SectionCapRegularPolygon))]
    [XmlInclude(typeof(SectionRectColumnCap))]
    [XmlInclude(typeof(SectionDoor))]
    [XmlInclude(typeof(SectionRaftFloor))]
    [XmlInclude(typeof(SectionRegularOctagon))]
    [XmlInclude(typeof(SectionPileCircl))]
    [XmlInclude(typeof(SectionPileRectangle))]
    [XmlInclude(typeof(SectionSPlineBlend))]
    [XmlInclude(typeof(SectionAreaHoleFloor))]
    [XmlInclude(typeof(SectionAreaCanpyFloor))]
    [XmlInclude(typeof(SectionCapRegularPentagon))]
    [XmlInclude(typeof(SectionCapTRegularPolygon))]
    [XmlInclude(typeof(SectionPileCirclSteel))]
    [XmlInclude(typeof(SectionPileHalf))]
    [XmlInclude(typeof(SectionCapRegularOctagon))]
    [XmlInclude(typeof(SectionCirclePlate))]
    [XmlInclude(typeof(SectionPipeInCircleHollow))]
    [XmlInclude(typeof(SectionColumnPierTop))]
    [XmlInclude(typeof(SectionLadderBasic))]
    [XmlInclude(typeof(SectionPipeInCircle))]
    [XmlInclude(typeof(SectionCapIsoscelesTriangle))]
    [XmlInclude(typeof(SectionColumnPierBottom))]
    [XmlInclude(typeof(SectionBasicConeTwo))]
    [XmlInclude(typeof(SectionRectHole))]
    [XmlInclude(typeof(SectionCassionSteelHash))]
    [XmlInclude(typeof(SectionCapTRegularPentagon))]
    [XmlInclude(typeof(SectionLadderTwoBasic))]
    [XmlInclude(typeof(SectionBasiCupLadderTwo))]
    [XmlInclude(typeof(SectionRectEmbe))]
    [XmlInclude(typeof(SectionCapTCircleCone))]
    [XmlInclude(typeof(SectionLadderThreeBasic))]
    [XmlInclude(typeof(SectionCapTRegularHexagonCone))]
    [XmlInclude(typeof(SectionCapTRegularPentagonCone))]
    [XmlInclude(typeof(SectionBasiCupLadder))]
    [XmlInclude(typeof(SectionBasiCupCone))]
    [XmlInclude(typeof(SectionBasiCupLadderThree))]
    [XmlInclude(typeof(SectionCapTCircleOrder))]
    [XmlInclude(typeof(SectionCapTRegularOctagonCone))]
    [XmlInclude(typeof(SectiontCapTRegularPolygonCone))]
    [XmlInclude(typeof(SectionCapTRegularOctagon))]
    [XmlInclude(typeof(SectionCapTRegularHexagon))]
    [XmlInclude(typeof(SectionCapTRectangleCone))]
    [XmlInclude(typeof(SectionBasiCupConeTwo))]
    [XmlInclude(typeof(SectionRegularPolygon))]
    [XmlInclude(typeof(SectionAreaHoleFloor))]
    [XmlInclude(typeof(SectionBasiCupConeThree))]
    [XmlInclude(typeof(SectionBasicConeThree))]
    [XmlInclude(typeof(SectionParam))]
    [XmlInclude(typeof(SectionEmpty))]
    [XmlInclude(typeof(SectionCapTPileCone))]
    [XmlInclude(typeof(SectionCapTPile))]
    [XmlInclude(typeof(SectionCapRegularTriangle))]
    [XmlInclude(typeof(SectionCapCircle))]

    [XmlInclude(typeof(SectionOfPolygon))]
    [XmlInclude(typeof(NonprismaticSection))]
    [XmlInclude(typeof(SectionRectPlate))]
    [XmlInclude(typeof(SectionCircleColumnCap))]
    [XmlInclude(typeof(SectionPolygonColumnCap))]
    [XmlInclude(typeof(SectionDoubleChannel))]
    [XmlInclude(typeof(SectionSteelDoubleI))]
    [XmlInclude(typeof(SectionFrameInCircle))]
    [XmlInclude(typeof(SectionPolygonHole))]
    [XmlInclude(typeof(SectionCircleInFrame))]
    [XmlInclude(typeof(SectionLippedAngleGroup))]
    [XmlInclude(typeof(SectionSymmetricH))]
    [XmlInclude(typeof(SectionSymmetricU))]
    [XmlInclude(typeof(SectionT))]
    [XmlInclude(typeof(SectionP))]
    [XmlInclude(typeof(SectionCross))]
    [XmlInclude(typeof(SectionFrame))]
    [XmlInclude(typeof(SectionRing))]
    [XmlInclude(typeof(SectionConcentricTubular))]
    [XmlInclude(typeof(SectionTrapezoid))]
    [XmlInclude(typeof(SectionBoxSquare))]
    [XmlInclude(typeof(SectionBoxRectangle))]
    [XmlInclude(typeof(SectionLineDoubleH))]
    [XmlInclude(typeof(SectionBoxAsymmetricWeld))]
    [XmlInclude(typeof(SectionLippedAngle))]
    [XmlInclude(typeof(SectionSteelDoubleAngle))]
    [XmlInclude(typeof(SectionSteelDoubleAngle))]
    [XmlInclude(typeof(SectionSteelAngleGroup))]
    [XmlInclude(typeof(SectionSteelH))]
    [XmlInclude(typeof(SectionSteelI))]
    [XmlInclude(typeof(SectionSteelAngle))]
    [XmlInclude(typeof(SectionIH))]
    [XmlInclude(typeof(SectionSteelThinWallGroup1))]
    [XmlInclude(typeof(SectionSteelThinWallGroup2))]
    [XmlInclude(typeof(SectionSteelThinWallGroup3))]
    [XmlInclude(typeof(SectionSteelThinWallGroup4))]
    [XmlInclude(typeof(SectionSteelThinWallGroup5))]
    [XmlInclude(typeof(SectionSteelThinWallGroup6))]
    [XmlInclude(typeof(SectionSteelThinWallGroup7))]
    [XmlInclude(typeof(SectionSteelFrameConcrete))]
    [XmlInclude(typeof(SectionSteelPipeConcrete))]
    [XmlInclude(typeof(SectionSteelDoubleI))]
    [XmlInclude(typeof(SectionLippedZ))]
    [XmlInclude(typeof(SectionLippedU))]
    [XmlInclude(typeof(SectionZ))]
    [XmlInclude(typeof(SectionWeldZ))]
    [XmlInclude(typeof(SectionWeldU))]
    [XmlInclude(typeof(SectionWeldL))]
    [XmlInclude(typeof(SectionDoubleLippedU))]
    [XmlInclude(typeof(SectionHInCircle))]
    [XmlInclude(typeof(SectionSteelChannel))]
    [XmlInclude(typeof(SectionDoubleChannel))]
    [XmlInclude(typeof(SectionChannel))]
    [XmlInclude(typeof(SectionSteelChannelFaceGroup))]
    [XmlInclude(typeof(SectionLippedChannelFaceGroup))]
    [XmlInclude(typeof(SectionSteelChannelBackGroup))]
    [XmlInclude(typeof(SectionLippedChannelBackGroup))]
    [XmlInclude(typeof(FrameInRectangle))]
    [XmlInclude(typeof(SectionHInFrame))]
    [XmlInclude(typeof(SectionDoubleFrame))]
    [XmlInclude(typeof(SectionWeldedStCross))]
    [XmlInclude(typeof(SectionFrameInCircleHollow))]
    [XmlInclude(typeof(SectionCircleInFrameHollow))]
    [XmlInclude(typeof(SectionLippedOutZ))]
    [XmlInclude(typeof(SectionSteelT))]

    [XmlInclude(typeof(SectionFlex))]
    [XmlInclude(typeof(SectionWindow))]
    [XmlInclude(typeof(SectionSlab))]
    [XmlInclude(typeof(SectionAreaCanpyFloor))]
    [XmlInclude(typeof(SectionAreaSlabFloor))]
    [XmlInclude(typeof(SectionCassionStampingSteelHash))]
    [XmlInclude(typeof(SectionArea))]

    [XmlInclude(typeof(SectionCorssInCircle))]
    [XmlInclude(typeof(SectionBracket))]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class SectionBase : SynchronizeObject, IElement
    {
        // Every subclass constructor runs this first, so new sections start as
        // MaterialType.SteelAndAlu unless the subclass or a caller changes it afterwards.
        protected SectionBase()
        {
            MaterialType = MaterialType.SteelAndAlu;
        }

        /// <summary>
        /// 截面类型
        /// </summary>
        public abstract XcSectionType SectionType { get; }

    

        private string _num;

        // Written as an XML attribute named Num instead of a child element; the setter stores the
        // value as is and raises no change notification.
        [XmlAttribute(AttributeName = "Num")]
        public string Number
        {
            get
            {
                return _num;
            }
            set
            {
                _num = value;
            }
        }

        private string _name;

        // Several derived values depend on this: Specification, ShortSpecification and FullName
        // fall back to it, and SectionTypeName parses it when no explicit type name is set.
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        /// <summary>
        /// 构件类型
        /// </summary>
        public  string SType { get; set; }

        // Read only by TypeName; while it is null, TypeName yields an empty string.
        private string _typename;

        /// <summary>
        /// 截面类型
        /// </summary>
        public virtual string TypeName=> _typename==null ? "":_typename;

        // Example: with no type name and Name "A1", FullName is ":A1"; the colon is always
        // present.
        public virtual string FullName => TypeName + ":" + Name;

        private string _sectionString;

        public string SectionString
        {
            get
            {
                return _sectionString;
            }
            set
            {
                _sectionString = value;
            }
        }

        // The default size text is the name itself; shaped subclasses override it with
        // dimension-based text, and SectionKey, HashKey and ToString all follow whatever it
        // returns.
        public virtual string Specification => Name;

        public virtual string ShortSpecification => Name;

        private string _sectionTypeName;

        public virtual string SectionTypeName
        {
            get
            {
                // A type name that was set takes precedence over the one read from Name.
                if (_sectionTypeName != null) return _sectionTypeName;
                // A null or empty Name yields an empty string before Split is reached.
                if (string.IsNullOrEmpty(Name)) return "";
                // Only a name with exactly one colon yields a type: "H:300" gives "H", while "H"
                // or "a:b:c" gives an empty string.
                var vs = Name.Split(':');
                if (vs.Length == 2) return vs[0];
                return "";
            }
            set
            {
                _sectionTypeName = value;
            }
        }



        /// <summary>
        /// 宽度
        /// </summary>
        public virtual double Width => 0;

        /// <summary>
        /// 高度
        /// </summary>
        public virtual double Height => 0;


        // Not carried through binary serialisation; it is restored by IElement.OnDeserialized and
        // stays null until that runs.
        [NonSerialized]
        private IDocument _Document;

        // Exposes the document set through the IElement hooks; a section that was created directly
        // and never passed to OnDeserialized reports null.
        public IDocument Document => _Document;


        // Both keys default to Specification, so two sections with equal specification text share
        // a key and, through HashKey, also share SID and UniqueId.
        public virtual string SectionKey => Specification;

        public virtual string HashKey => Specification;

        /// <summary>
        /// 材料类型
        /// </summary>
        public MaterialType MaterialType { get; set; }

        /// <summary>
        /// 属性名列表
        /// </summary>
        /// <returns></returns>
        public virtual IList<string> GetPropertyNames()
        {
            // Delegates to ReflectionHelper to list the property descriptions of the runtime type;
            // subclasses may override it to supply a different list.
            return ReflectionHelper.GetPropertyDescriptionList(this);
        }

        /// <summary>
        /// 计算最小值
        /// </summary>
        /// <param name="dValue"></param>
        /// <returns></returns>
        public double GetMinValue(double dValue)
        {
            // Values below XcConfig.MinimumReckonValue are reported as 0, so tiny computed results
            // collapse to zero; values at or above the threshold pass through unchanged.
            if (dValue < XcConfig.MinimumReckonValue) return 0;
            return dValue;
        }

        /// <param name="bpt">轮廓线弧度误差数: 对无轮廓线的厚板或空心板有效</param>
        /// <returns></returns>
        public virtual double GetArea(int bpt = 0) => 0;

        // Base sections have no outline, so callers must expect null; GetCurves handles that by
        // returning an empty result.
        public virtual IList<GePoint3d[]> GetBorder()
        {
            return null;
        }

        public IList<GeCurve2d[]> GetCurves()
        {
            var lists = new List<GeCurve2d[]>();
            // Each point array from GetBorder becomes one curve array through GetCoplanarGeCurve,
            // keeping the order of the borders.
            var pss = this.GetBorder();
            if (pss != null)
            {
                foreach (var ps in pss)
                {
                    lists.Add(ps.GetCoplanarGeCurve());
                }
            }

            // Returns an array, so the result is fixed-size: Add or Remove on the returned list
            // throws NotSupportedException.
            return lists.ToArray();
        }

        /// <summary>
        /// 构件长度：按单位长度存放的量（如 ShareWeight）以它换算
        /// </summary>
        public double Length { get; set; }

        /// <summary>
        /// 材料：截面工厂在此存放截面实现类型的名称
        /// </summary>
        public string Material { get; set; }

        /// <summary>
        /// 截面面积（给定值）
        /// </summary>
        public double Area { get; set; }

        /// <summary>
        /// 用户直接建立的截面为 true；组合截面派生的组成部分为 false
        /// </summary>
        public bool IsOrigin { get; set; } = true;

        /// <summary>
        /// 截面转角
        /// </summary>
        public double SectionRotateAngle { get; set; }

        /// <summary>
        /// 截面所属类别：类上 CategoryAt 特性所列的第一项，没有时为 Unknow
        /// </summary>
        public Category CategoryAt
        {
            get
            {
                // Inherit is true, so a subclass without its own CategoryAt picks up one declared
                // on a base class; only the first listed category is reported.
                var at = (global::CategoryAt)Attribute.GetCustomAttribute(GetType(), typeof(global::CategoryAt), true);
                return at == null || at.Categories.Length == 0 ? Category.Unknow : at.Categories[0];
            }
        }

        /// <summary>
        /// 宽和高都大于 0 的截面才有效
        /// </summary>
        public virtual bool IsValid => Width > 0 && Height > 0;

        /// <summary>
        /// 尺寸单位换算：截面尺寸已按毫米存放，基类无需换算
        /// </summary>
        public virtual void ModifySizeUnit()
        {
        }

        /// <summary>
        /// 组合截面的组成部分，键为组成部分的编号；本截面自身是根部分，编号为 RootCompositeSegmentID
        /// </summary>
        [XmlIgnore]
        public IDictionary<int, SectionBase> CompositeSegments
        {
            // A new dictionary is built on every read, holding only this section under the root
            // ID; changes made to the returned dictionary are not kept.
            get { return new Dictionary<int, SectionBase> { { RootCompositeSegmentID, this } }; }
        }

        /// <summary>
        /// 根组成部分的编号
        /// </summary>
        public int RootCompositeSegmentID => 0;

        /// <summary>
        /// 十字形的截面信息：水平翼缘宽 wh、竖向翼缘宽 wv，底、左、顶、右各翼缘伸出的长度，总高 h 与总宽 b。
        /// 一般截面看作无伸出翼缘的矩形：水平翼缘宽为高，竖向翼缘宽为宽
        /// </summary>
        public virtual void GetSectionInfo(ref double wh, out double wv, out double hbot, out double hlet, out double htop, out double hrit, out double h, out double b)
        {
            // The incoming wh is overwritten. Example: Width 200 and Height 400 give wh 400, wv
            // 200, h 400, b 200, and all four overhangs 0.
            wh = Height;
            wv = Width;
            hbot = hlet = htop = hrit = 0;
            h = Height;
            b = Width;
        }

        /// <summary>
        /// 截面尺寸改变后，规格文字随之改变
        /// </summary>
        protected void OnSectionUpdate()
        {
            // Only Specification is announced; SectionKey, HashKey and ToString derive from it but
            // get no separate notification.
            OnPropertyChanged(nameof(Specification));
        }

        /// <summary>
        /// 以 center 为中心的 width x height 矩形的四个角点，从左下角起逆时针
        /// </summary>
        protected static GePoint3d[] GetRectanglePoints(double width, double height, GePoint3d center = default(GePoint3d))
        {
            // Half sizes offset the centre; for example, width 200 and height 100 about the origin
            // give (-100,-50), (100,-50), (100,50) and (-100,50). Z is always 0 whatever center.Z
            // is.
            double x = width / 2.0, y = height / 2.0;
            return new[]
            {
                new GePoint3d(center.X - x, center.Y - y, 0),
                new GePoint3d(center.X + x, center.Y - y, 0),
                new GePoint3d(center.X + x, center.Y + y, 0),
                new GePoint3d(center.X - x, center.Y + y, 0),
            };
        }

        #region IElement Members

        #region IElement 成员

        /// <summary>
        /// 相等比较
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public virtual bool IsEquals(object obj) => Equals(obj);

        // Shows the specification text, so lists and debuggers display a section by its size text.
        public override string ToString()
        {
            return Specification;
        }

        #endregion

        // A section is known by its key, which the document's lookup cache also uses.
        string IElement.SID => HashKey;
        string IElement.UniqueId => HashKey;

        void IElement.OnDeserialized(IDocument doc)
        {
            // Attaches the owning document once loading has finished; Document reads null before
            // this call.
            this._Document = doc;
        }

        void IElement.OnRemoving()
        {
            // Detaches the document so a removed section no longer reports an owner.
            this._Document = null;
        }

        #endregion
    }
}
