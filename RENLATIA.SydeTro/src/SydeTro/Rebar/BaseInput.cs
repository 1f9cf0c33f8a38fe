/*
 * Abstract base for the prior input data that a component's rebar calculation starts from. The
 * XmlInclude list names the beam, column, wall and floor input types, so XmlSerializer can write
 * and read them through a BaseInput reference. It keeps two FpyAp strength settings, a check-only
 * flag, and a link back to the owning INeedRebar, which is kept out of both binary and XML
 * serialization. Derived inputs validate themselves in Check and can use CheckName, CheckLim and
 * CheckLimEqual, each returning a CheckResult with a ready message, plus Swap to exchange two
 * doubles in place.
 */
namespace RENLATIA.SydeTro.Rebar
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Runtime.CompilerServices;

    using RENLATIA.SydeTro.Beam.Rect;
    using RENLATIA.SydeTro.Column.Rect;
    using RENLATIA.SydeTro.Column.Round;
    using RENLATIA.SydeTro.Column.Cross;
    using RENLATIA.SydeTro.Floor;
    using RENLATIA.SydeTro.Framework;
    using RENLATIA.SydeTro.Wall;
    /// <summary>用于构件的基础钢筋计算用先验数据的抽象对象类
    /// <para/> {梁|柱 |墙}</summary>
    [Serializable()]
    [XmlInclude(typeof(STBeamCRectRIn))]
    [XmlInclude(typeof(STColumnCRectRIn))]
    [XmlInclude(typeof(STColumnCRoundRIn))]
    [XmlInclude(typeof(STColumnCCrossRIn))]
    [XmlInclude(typeof(STWallColumnRIn))]
    [XmlInclude(typeof(STWallCRIn))]
    [XmlInclude(typeof(STFloorCRIn))]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class BaseInput : SynchronizeObject
    {
        /// <summary>混凝土强度等级</summary>
        private FpyAp _fpy;
        /// <summary>锚固搭接强度等级和直径</summary>
        private FpyAp _gzfpy;
        /// <summary>判定性计算项目 true 构件合理与否判定 false 合理的尺寸的钢筋计算</summary>
        private bool _checkOnly;
        /// <summary>
        /// Binary serialization skips this field and XmlIgnore on Owner skips it for XML, so a
        /// deserialized or XML-copied input has no owner until one is assigned.
        /// </summary>
        [NonSerialized]
        private INeedRebar _Owner;
        /// <summary>拿取 或者设置 构件的文本混凝土强度</summary>
        public FpyAp Fpy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _fpy; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _fpy = value; }
        }
        /// <summary>拿取 或者设置  构件的锚固文本强度</summary>
        public FpyAp GZFpy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _gzfpy; } 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _gzfpy = value; }
        }
        public bool IsCheckOnly
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _checkOnly; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _checkOnly = value; }
        }
        [XmlIgnore, SoapIgnore]
        public INeedRebar Owner
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _Owner; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _Owner = value; }
        }
        /// <summary>返回是否为空, 用于确定该构件(输入数据容器)到底可以干些什么</summary>
        public virtual bool IsEmpty
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { throw new System.ApplicationException(); }
        }
        /// <summary>检查当前数据的合理性</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Check()
        {
            throw new System.ApplicationException();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void CopyFrom(BaseInput input)
        {
            throw new System.ApplicationException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetValue(string property, object value)
        {
            throw new System.ApplicationException();
        }

        /// <summary>交换两个值</summary>
        /// <param name="v1">左</param>
        /// <param name="v2">右</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void Swap(ref double v1, ref double v2)
        {
            // Swaps through a temporary: with v1 = 300 and v2 = 500, the caller's variables end as
            // 500 and 300.
            double v = v1;
            v1 = v2;
            v2 = v;
        }

        /// <summary>
        /// The outcome of one input check: Retval is true when the value failed it, and Message
        /// tells why.
        /// </summary>
        public sealed class CheckResult
        {
            public bool Retval { get; set; }
            public string Message { get; set; }
        }

        /// <summary>
        /// Fails when the named value is not a number.
        /// </summary>
        protected CheckResult CheckName(double value, string name)
        {
            // NaN and both infinities fail; any finite value passes, however large or negative,
            // and Message stays null on success.
            bool failed = double.IsNaN(value) || double.IsInfinity(value);
            return new CheckResult { Retval = failed, Message = failed ? name + "不是有效数值" : null };
        }

        /// <summary>
        /// Fails when the named value lies below the lower limit.
        /// </summary>
        protected CheckResult CheckLim(double value, string name, double lim)
        {
            // The comparison is strict, so a value equal to lim passes: with lim 0, value 0 passes
            // and -0.5 fails with the name followed by 不能小于0. NaN passes, since every comparison
            // with NaN is false, so only CheckName catches it.
            bool failed = value < lim;
            return new CheckResult { Retval = failed, Message = failed ? name + "不能小于" + lim : null };
        }

        /// <summary>
        /// Fails when value and lim do not stand in the relation op (">=", "<=", ">", "<", "=").
        /// </summary>
        protected CheckResult CheckLimEqual(double value, string name, double lim, string op)
        {
            bool holds;
            switch (op)
            {
                case ">=": holds = value >= lim; break;
                case "<=": holds = value <= lim; break;
                case ">": holds = value > lim; break;
                case "<": holds = value < lim; break;
                // Any other op, including "==", "!=" or null, falls back to exact equality of the
                // two doubles.
                default: holds = value == lim; break;
            }
            // Retval is the negation of the relation: with value 150, name b, lim 200 and op ">=",
            // Retval is true and Message is b应>=200. The lim value is formatted by the current
            // culture's double ToString.
            return new CheckResult { Retval = !holds, Message = holds ? null : name + "应" + op + lim };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool OnSynchronizing(SynchronizeObject obj, SyncMode mode)
        {
            throw new System.ApplicationException();
        }
        /// <summary>
        /// Fields keep their defaults: _checkOnly is false and Owner is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BaseInput()
        {
        } 
    }
}
