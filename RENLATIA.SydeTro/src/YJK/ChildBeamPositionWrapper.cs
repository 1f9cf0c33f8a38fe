/*
 * Describes a child-beam position element derived from ElementWrapper, with integer counts and
 * identifiers, two line numbers, and start and end node coordinates stored as doubles. It is built
 * either from a byte array and offset, or from a StartPosWrapper together with a
 * ParametersWrapper. Both constructors throw ApplicationException after the base constructor runs.
 * Every property and ToString throw as well.
 */
using System;

namespace RENLATIA.YJK
{
    class ChildBeamPositionWrapper : ElementWrapper
    {
        #region 属性 
        public StartPosWrapper _Start = null;
        /// <summary>
        /// Both public fields start null. The second constructor accepts a ParametersWrapper, but
        /// only the StartPosWrapper and version reach the base constructor.
        /// </summary>
        public ParametersWrapper _Parameter = null;

        /// <summary>
        /// Overrides the base Size, and reading it throws ApplicationException.
        /// </summary>
        public override int Size => throw new ApplicationException();

        public int Num 
        { 
            get => throw new ApplicationException();
            set => throw new ApplicationException();
        }
        /// <summary>
        /// MessageStart and CBeamMessStart are read-only, unlike the settable properties around
        /// them, and both throw ApplicationException when read.
        /// </summary>
        public int MessageStart => throw new ApplicationException();

        public int LayerCount 
        { 
            get => throw new ApplicationException();
            set => throw new ApplicationException();
        }

        public int Id 
        { 
            get => throw new ApplicationException();
            set => throw new ApplicationException(); 
        }

        public int StdLayerNum
        { 
            get => throw new ApplicationException();
            set => throw new ApplicationException(); 
        }

        public int 参数
        {
            get =>throw new ApplicationException();
            set =>throw new ApplicationException();
        }

        public int CBeamMessStart => throw new ApplicationException();

        public int BeamSectionNum
        {
            get => throw new ApplicationException();
            set => throw new ApplicationException();
        }

        public int StartineNum 
        { 
            get =>throw new ApplicationException();
            set =>throw new ApplicationException(); 
        }

        public int EndineNum
        { 
            get =>throw new ApplicationException();
            set => throw new ApplicationException(); 
        }

        /// <summary>
        /// The four node coordinates are doubles, while StartineNum and EndineNum above are ints;
        /// every accessor throws ApplicationException.
        /// </summary>
        public double StartNodeX
        { 
            get =>throw new ApplicationException();
            set => throw new ApplicationException(); 
        }

        public double StartNodeY
        { 
            get =>throw new ApplicationException();
            set =>throw new ApplicationException(); 
        }

        public double EndNodeX 
        { 
            get =>throw new ApplicationException();
            set => throw new ApplicationException(); 
        }

        public double EndNodeY 
        { 
            get =>throw new ApplicationException();
            set => throw new ApplicationException(); 
        }
        #endregion

        #region 构造
        public ChildBeamPositionWrapper(byte[] data, int nStartPos, YJKVersion version) :base(data, nStartPos, version)
        {
            throw new ApplicationException();
        }
        /// <summary>
        /// The exception from this body escapes after base(start, version) completes, so the object
        /// never reaches the caller.
        /// </summary>
        public ChildBeamPositionWrapper(StartPosWrapper start, ParametersWrapper parameter, YJKVersion version) : base(start, version)
        {
            throw new ApplicationException();
        }
        #endregion

        #region 显示信息
        /// <summary>
        /// Overriding ToString means any string formatting of this wrapper throws
        /// ApplicationException.
        /// </summary>
        public override string ToString()
        {
            throw new ApplicationException();
        }
        #endregion
    }
}
