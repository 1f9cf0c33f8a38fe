/*
 * Builds an XcUIBaseBeam from a Revit element, reading its level elevation, the Width and Height
 * parameters of its type, its location curve and number name, and then filling the beam's JSON
 * data. Create returns that freshly built object when blnQuery is false; when it is true, the
 * result is instead the cached beam read through XcContext by element id. An element that fails
 * the beam filter gets no new object, so the result is then null or the cached lookup.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RENLATIA.Common;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Rebar.UI.ElemData.Sqlite3;

namespace RENLATIA.Rebar.UI.ElemData
{
    public class XcBeamInfoFactory : IXcElemFactory
    {
        private readonly Autodesk.Revit.DB.Element _elem;

        /// <summary>
        /// Set only when the element passes the beam filter; it is what Create returns when
        /// blnQuery is false, and stays null otherwise.
        /// </summary>
        private XcUIBaseBeam _baseBeam;

        /// <summary>
        /// Set by the element constructor; it is only dereferenced when blnQuery is true.
        /// </summary>
        private readonly XcContext _xcContext;

        /// <summary>
        /// Constructor
        /// </summary>
        public XcBeamInfoFactory()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="elem"></param>
        public XcBeamInfoFactory(Autodesk.Revit.DB.Element elem)
        {
            _elem = elem;
            _xcContext = new XcContext();
        }

        /// <summary>
        /// 创建图元
        /// </summary>
        /// <param name="blnQuery">是否查询数据库</param>
        /// <returns></returns>
        public XcUIBaseElem Create(bool blnQuery = true)
        {
            // 获取当前 Revit 文档对象
            var document = _elem.Document;

            // 获取当前图元所属的构建级别，如果没有，则返回 null
            var level = document.GetElement(_elem.LevelId) as Level;

            // 获取当前图元的类型对象
            var elementType = document.GetElement(_elem.GetTypeId());

            // 是否为结构图元
            var isStructure = level != null;
            // 如果是结构图元，则返回该图元所属的结构层
            var peekLayer = isStructure ? level.Elevation : 0.0;
            // 获取当前图元类型中名为 "Width" 参数的值，如果不存在该参数，则返回 0.0
            double eleParaOfDouble = elementType.LookupParameter("Width") == null ? 0.0 : elementType.LookupParameter("Width").AsDouble();

            // 获取当前图元类型中名为 "Height" 参数的值，如果不存在该参数，则返回 0.0
            double eleParaOfDouble2 = elementType.LookupParameter("Height") == null ? 0.0 : elementType.LookupParameter("Height").AsDouble();


            // 转换成 FamilyInstance 类型


            var elem = _elem as FamilyInstance;
            // 判断是否为梁
            if (Filters.BeamFilter().PassesFilter(document, elem, out var _))
            {
                // 是否镜像
                _ = elem.Mirrored;

                // 创建 XcUIBaseBeam 对象
                _baseBeam = new XcUIBaseBeam();
                // The local refers to the same object as _baseBeam, so every assignment below also
                // fills the field that Create returns.
                XcUIBaseBeam baseBeam = _baseBeam;

                // 设置 XcUIBaseBeam 对象的属性值
                baseBeam.ElemId = _elem.IdI();
                baseBeam.UniqueId = _elem.UniqueId;
                baseBeam.HostParameterID = "";
                baseBeam.SupportParameterID = "";
                baseBeam.IsStructure = isStructure;
                baseBeam.NumberName = elem.GetEleParaOfString(GlobalVariable.GetNumberName());
                baseBeam.ElementParam = (GlobalVariable.GetElementParam());
                baseBeam.Layer = PublicMethod.Instance.GetBeamLayerNumberString((FamilyInstance)_elem);
                baseBeam.Floor = "";
                baseBeam.Checked = false;
                baseBeam.HostID = "";
                baseBeam.SupportId = "";
                baseBeam.MinRebarList = "";
                // LayerProject comes from the active view's level, not the element's own level,
                // and is empty when the view has none.
                baseBeam.LayerProject = (document.ActiveView.GenLevel == null) ? "" : document.ActiveView.GenLevel.Name;
                // The element level's elevation in internal units, or 0.0 when the element has no
                // level.
                baseBeam.LayerThreshold = peekLayer;

                // Create RebarLocation object
                baseBeam.RebarLocation = new RalvoZaLocation();

                // Start and end are the ends of the location curve, the middle point its midpoint.
                baseBeam.RebarLocation.StartPoint = ((LocationCurve)_elem.Location).Curve.GetEndPoint(0);
                // These casts assume a curve-based location; a point-based element would throw
                // InvalidCastException here.
                baseBeam.RebarLocation.EndPoint = ((LocationCurve)_elem.Location).Curve.GetEndPoint(1);
                baseBeam.RebarLocation.MidlePoint = ((LocationCurve)_elem.Location).Curve.Evaluate(0.5, true);

                // 后续计算获得
                baseBeam.RebarLocation.IsRectangle = true;

                // 基础JSON之外的梁配筋数据
                baseBeam.RebarSizeList = new XcUIRebarInfoOtherBeam();
                // 配置段信息
                baseBeam.ConfigurationSectionInfo = new XcConfigurationSectionInfo();



                // Height and Widht carry the type's raw AsDouble values in internal units, 0.0
                // when the type lacks the parameter; BeamCategory is a fixed label.
                baseBeam.RebarBaseInfo = new RalvoZaBaseInfo
                {
                    BeamCategory = "XC-JG (Primary Beam)",
                    BeamName = elem.GetEleParaOfString(GlobalVariable.GetNumberName()),
                    Height = eleParaOfDouble2,
                    Widht = eleParaOfDouble,
                    // JGLX（JGLX-主梁（PrimaryBeam）,JGLX_exOneStyle-次梁1（SecondaryBeams1）,JGLX_exTwoStyle-次梁2（SecondaryBeams2））

                };

                // 创建梁JSON数据
                baseBeam.CreateBeamJsonData();

            }

            return blnQuery ? _xcContext.SelectBeamInfoByElemId(_elem.IdI()) : _baseBeam;
        }
    }
}
