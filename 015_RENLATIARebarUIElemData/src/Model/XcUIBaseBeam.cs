using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using MoreLinq;
using RC.Modify;
using RC.Rebar;
using RENLATIA.DBHelper;
using RENLATIA.Rebar.UI.ElemData.Serialization;
using Formatting = Newtonsoft.Json.Formatting;

namespace RENLATIA.Rebar.UI.ElemData.Model
{
    /// <summary>
    ///     XC-梁模型属性
    /// </summary>
    public class XcUIBaseBeam : XcUIBaseElem
    {
        /// <summary>
        /// The parameterless constructor always throws ApplicationException, and it is the only
        /// constructor on the beam base.
        /// </summary>
        public XcUIBaseBeam()
        {
            throw new ApplicationException();
        }

        /// <summary>
        ///     层
        /// </summary>
        public string Level { get; set; }

        /// <summary>
        ///     始端高差
        /// </summary>
        public double StartOffset { get; set; }

        /// <summary>
        ///     末端高差
        /// </summary>
        public double EndOffset { get; set; }

        /// <summary>
        ///     上部通长筋
        /// </summary>
        public string UpLongBar { get; set; }

        /// <summary>
        ///     下部通长筋
        /// </summary>
        public string DownLongBar { get; set; }

        /// <summary>
        ///     结构筋或抗扭筋
        /// </summary>
        public string StructureOrTorsion { get; set; }

        /// <summary>
        ///     箍筋
        /// </summary>
        public string OtherStirrup { get; set; }

        /// <summary>
        ///     左支座钢筋
        /// </summary>
        public string LeftSupportBar { get; set; }

        /// <summary>
        ///     右支座钢筋
        /// </summary>
        public string RightSupportBar { get; set; }

        /// <summary>
        ///     阶梯中间筋
        /// </summary>
        public string StepMiddleRebar { get; set; }

        /// <summary>
        /// The section size is a string, separate from the numeric SecBSide and SecHSide.
        /// </summary>
        public string SectionSize { get; set; }
        public string OppAngleRebar { get; set; }
        public string NormalPosWaist { get; set; }
        public string NormalPosStirrup { get; set; }
        public string NormalPosDownLongBar { get; set; }
        /// <summary>
        /// NormalNumOfSeg and NumOfSeg are separate strings, so they can differ.
        /// </summary>
        public string NormalNumOfSeg { get; set; }
        public string StepNum { get; set; }
        /// <summary>
        /// The start and end levels are strings, held apart from the Level property.
        /// </summary>
        public string StartLevel { get; set; }
        public string EndLevel { get; set; }

        /// <summary>
        ///     插入变截面钢筋
        /// </summary>
        public string InsertBarInfo { get; set; }

        /// <summary>
        ///     通长筋描述
        /// </summary>
        public string LongBarStr { get; set; }

        /// <summary>
        ///     墙柱贯通布置
        /// </summary>
        public string WallPerBar { get; set; }

        /// <summary>
        ///     端部压弯加强
        /// </summary>
        public string HorBarTurnAdd { get; set; }

        /// <summary>
        /// SecBSide and SecHSide are doubles, with no unit stated.
        /// </summary>
        public double SecBSide { get; set; }
        public double SecHSide { get; set; }
        public string NumOfSeg { get; set; }
        public string PullBar { get; set; }
        /// <summary>
        /// Stirrup is separate from OtherStirrup above, so both are kept.
        /// </summary>
        public string Stirrup { get; set; }
    }
}
