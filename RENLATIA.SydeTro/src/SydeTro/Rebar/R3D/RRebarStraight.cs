/*
 * A straight rebar built from a chain of parts, kept in an observable collection whose control
 * hooks are the Add check and ClearOwner. Its points come from X and Y offsets, applied either to
 * the root from GetX or to the model origin in the frame of Normal. Its description and formula
 * are joined from the parts' texts. The bend lengths subtract the middle part's length from
 * GetLength(bool), which looks at the head or tail part.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Rebar.Accurate;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.SydeTro.Rebar.R3D
{
    /// <summary>
    /// 表示一个直钢筋
    /// </summary>
    [Serializable]
    public class RRebarStraight : RRebar
    {
        private ControledObservableCollection<RPart> _mainParts;
        /// <summary>
        /// 钢筋X坐标值
        /// </summary>
        public double X { get; set; }
        /// <summary>
        /// 钢筋Y坐标值
        /// </summary>
        public double Y { get; set; }
        /// <summary>
        /// 钢筋对于模型的位置定位
        /// </summary>
        public Position Pos { get; set; }
        /// <summary>
        /// 钢筋层
        /// </summary>
        public int Layer { get; set; }
        /// <summary>
        /// 钢筋单元
        /// </summary>
        public ControledObservableCollection<RPart> MainParts { get => _mainParts; set => _mainParts = value; }
        /// <summary>
        /// Parameterless constructor for XML serialization only; MainParts stays null, so GetDesc,
        /// GetFormula and the length methods throw until it is set.
        /// </summary>
        [Obsolete("仅供XML序列化使用")]
        public RRebarStraight() { }
        public RRebarStraight(STModelObject model, APartStraight aRebar, GeDirection3d normal, RPart part = null) : base(model)
        {
            Diameter = aRebar.Diameter;
            Grade = aRebar.Grade;
            Normal = normal;
            // The collection is always created and hooked to this bar; it holds the first part when one is given,
            // otherwise it starts empty.
            (this.MainParts = part != null ? new ControledObservableCollection<RPart> { part } : new ControledObservableCollection<RPart>()).InitControl(this, this.Add, this.ClearOwner);
        }



        /// <summary>
        /// Check run on a part about to be added: it throws for a part already in the list, and
        /// otherwise returns true, which accepts the part.
        /// </summary>
        bool Add(IList<RPart> p_obj, RPart rpart, int a)
        {
            const string msg = "钢筋的单元不能为空，且不能重复添加！";
            if (p_obj.Contains(rpart)) throw new Exception(msg);
            switch (p_obj.Count)
            {
                case 0:
                    break;
                case 1:
                    {
                        var list = p_obj;
                        if (list.Contains(rpart))
                        {
                            throw new Exception(msg);
                        }
                        break;
                    }
                default:
                    {
                        // With two or more parts, a part is also refused when it is the head or
                        // the tail, or when the part linked before or after it has the same
                        // runtime type as itself, so two parts of one kind never sit next to each
                        // other.
                        if (p_obj.Contains(rpart) || p_obj.Head() == rpart || p_obj.Tail() == rpart
                            || rpart.Prev?.GetType() == rpart.GetType() || rpart.Next?.GetType() == rpart.GetType())
                            throw new Exception(msg);
                        break;
                    }
            }

            return true;
        }
        /// <summary>
        /// Detaches the part only when this bar owns it; a part owned by another bar keeps its
        /// owner. Always returns true.
        /// </summary>
        bool ClearOwner(IList<RPart> p_obj, RPart part)
        {
            if (part.Owner == this) part.Owner = null;
            return true;
        }
        /// <summary>
        /// The list-wide overload does nothing and returns true.
        /// </summary>
        bool ClearOwner(IList<RPart> p_obj)
        {
            return true;
        }
        /// <summary>
        /// 获取钢筋的开始坐标
        /// </summary>
        /// <returns></returns>
        public GePoint3d GetStarPoint()
        {
            var root = GetX();
            root.Reverse();
            var x = this.X;
            var y = this.Y;
            // The start point is the model origin projected to 2D, offset by X and Y in the 2D
            // frame derived from Normal; the result is placed at Z 0.
            var point = XcTool.Offset(this.ParentModel.GetOrigin().To2d(), this.Normal.ToRHSCS2d(), x, y);
            return new GePoint3d(point.X, point.Y, 0);
        }
        /// <summary>
        /// 获取钢筋的结束坐标
        /// </summary>
        /// <returns></returns>
        public GePoint3d GetEndPoint()
        {
            var root = GetX();
            var x = this.X;
            var y = this.Y;
            // Unlike GetStarPoint, the offset starts from the root returned by GetX, not from the
            // model origin.
            var p = XcTool.Offset(root, x, y);
            return p;
        }
        /// <summary>
        /// 获取描述
        /// </summary>
        /// <returns></returns>
        public override string GetDesc()
        {
            // Parts with an empty Desc are skipped, and the rest become "count x desc" joined by "
            // `"; TrimEnd removes the final separator, e.g. (2, "A") and (1, "B") give "2xA `1xB".
            // Trailing spaces or backticks of the last desc are removed too.
            const string symple = " `";
            var str = string.Empty;
            var text = "{0}x{1}";
            foreach (var item in this.MainParts)
            {
                if (string.IsNullOrEmpty(item.Desc)) continue;
                str += string.Format(text, item.Count, item.Desc) + symple;
            }
            return str.TrimEnd(symple.ToCharArray());
        }

        /// <summary>
        /// 获取公式
        /// </summary>
        /// <returns></returns>
        public override string GetFormula()
        {
            // Each part formula is followed by "+", then the bar's own LengthF is appended: parts
            // "100" and "200" with LengthF "L" give "100+200+L". "0" is returned only when no part
            // has a formula and LengthF is empty.
            const string symple = "+";
            var str = string.Empty;
            var temps = this.MainParts.Where(p_obj => !string.IsNullOrEmpty(p_obj.Formula));
            foreach (var item in temps)
                str += item.Formula + symple;
            var item1 = _GetFormula();
            str += item1;
            return str == "" ? "0" : str;
        }
        /// <summary>
        /// 获取【不含弯钩】的钢筋长度
        /// </summary>
        /// <returns></returns>
        public double GetLength()
        {
            return this.GetLength(false);
        }
        /// <summary>
        /// 获取【直筋】的钢筋长度
        /// </summary>
        /// <returns></returns>
        public double GetStrightLength()
        {
            return this.MainParts.Middle().GetLength();
        }
        /// <summary>
        /// 获取【开始弯钩】的钢筋长度
        /// </summary>
        /// <returns></returns>
        public double GetStarBendLength()
        {
            // Head-side length minus the middle part's length.
            return this.GetLength(true) - this.MainParts.Middle().GetLength();
        }
        /// <summary>
        /// 获取【结束弯钩】的钢筋长度
        /// </summary>
        /// <returns></returns>
        public double GetEndBendLength()
        {
            // This is the tail-side length minus the middle part's length.
            var a = this.GetLength(false);
            var b = this.MainParts.Middle().GetLength();
            return a - b;
        }
        /// <summary>
        /// true picks the head part and false the tail. If no part is found, or the picked part has
        /// no Prev and its Type is neither HeadHook nor HeadDirect, ApplicationException is thrown.
        /// </summary>
        private double GetLength(bool p_obj)
        {
            var parts = this.MainParts.ToList();
            var part = p_obj ? parts.Head() : parts.Tail();
            var prev = part?.Prev;
            var next = part?.Next;
            if (prev == null)
            {
                switch (part?.Type)
                {
                    case ERebarPartType.HeadHook:
                        break;
                    case ERebarPartType.HeadDirect:
                        break;
                    default:
                        throw new ApplicationException();
                }
            }
            return 0;
        }
        /// <summary>
        /// 转换为线条
        /// </summary>
        /// <returns></returns>
        public override object[] ToGeometries()
        {
            // Offsets the reversed root by X and Y, then passes that point, the model origin and
            // the 2D frame of Normal to ToGeometry.
            var root = GetX();
            root.Reverse();
            var x = this.X;
            var y = this.Y;

            var p = XcTool.Offset(root, x, y);
            return this.ToGeometry(this.ParentModel.GetOrigin().To2d(), this.Normal.ToRHSCS2d(), p);
        }

        /// <summary>
        /// Returns true when the part has a non-empty Desc.
        /// </summary>
        private static bool DescIsNull(RPart p_obj) => !string.IsNullOrEmpty(p_obj.Desc);
        private static double GetLength(RPart p_obj) => p_obj.GetLength();
        /// <summary>
        /// Returns true when the part has a non-empty Formula.
        /// </summary>
        private static bool FormulaIsNullOrEmpty(RPart p_obj) => !string.IsNullOrEmpty(p_obj.Formula);
    }
}
