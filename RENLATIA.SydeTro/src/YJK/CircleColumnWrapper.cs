/*
 * Defines an ElementWrapper subclass in which every property has only a getter, so nothing can be
 * assigned from outside. Every getter, the single byte-array constructor and ToString throw
 * ApplicationException.
 */
using Autodesk.Revit.DB;
using RENLATIA.SydeTro.Utils;
using System;

namespace RENLATIA.YJK
{
    class CircleColumnWrapper : ElementWrapper
    {
        #region 属性  
        /// <summary>
        /// Overrides the base Size; reading it throws ApplicationException.
        /// </summary>
        public override int Size => throw new ApplicationException();

        public int Num2 => throw new ApplicationException();
        public int Unknow1 => throw new ApplicationException();
        public int Unknow2 => throw new ApplicationException();
        public double Unknow3 => throw new ApplicationException();
        public double Unknow4 => throw new ApplicationException();
        public int NodeCount => throw new ApplicationException();
        public double 半径 => throw new ApplicationException();
        public double Node_X => throw new ApplicationException();
        public double Node_Y => throw new ApplicationException();
        public double Origin_X => throw new ApplicationException();
        public double Origin_Y => throw new ApplicationException();
        public double Unknow5 => throw new ApplicationException();
        #endregion
        #region 构造
        /// <summary>
        /// The only constructor. It forwards data, nStartPos and version to the base before its
        /// body throws, and this class has no StartPosWrapper overload.
        /// </summary>
        public CircleColumnWrapper(byte[] data, int nStartPos, YJKVersion version): base(data, nStartPos, version)
        {
            throw new ApplicationException();

        }

        #endregion
        #region 显示信息
        public override string ToString()
        {
            throw new ApplicationException();
        }
        #endregion
    }
}
