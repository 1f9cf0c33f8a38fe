/*
 * Decodes one record of concrete member calculation results from a byte buffer and turns part of
 * it back into bytes for output. The constructor reads one int and then eleven four-byte floats,
 * back to back, starting at offset 0 of the _Data buffer left by the RefElementWrapper base
 * constructor. It stores the rounded byte length in _Size, which lets a collection step to the
 * next record. ToString rebuilds a byte list from U1 through U7, each followed by the six-byte
 * _End run, and returns the string produced by the inherited ToString(byte[]) overload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PvLogiciels.dotNetProtector.Runtime;

namespace RENLATIA.YJK.Base
{
    /// <summary>
    /// 梁，抽屉 混凝土构件计算结果
    /// </summary>
    internal partial class ColumnChildWrapper : RefElementWrapper
    {
        /// <summary>
        /// Byte length of this record, which the constructor always sets to 48; the owning
        /// collection adds it to its read position to reach the next record.
        /// </summary>
        public override int Size
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return this._Size;
            }
        }

        /// <summary>
        /// 未知
        /// </summary>
        public int U1
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _U1;
            }
        }

        /// <summary>
        /// 实配
        /// 除1800以前的版本水平箍筋
        /// mode2005-2为内箍外圆，矩形时为上箍面积
        /// </summary>
        public double U2
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _U2;
            }
        }

        /// <summary>
        /// 计算面积
        /// 除1800以前的版本水平箍筋
        /// mode2005-2为内箍外圆，矩形时为上箍面积
        /// </summary>
        public double U3
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _U3;
            }
        }

        /// <summary>
        /// 未知
        /// </summary>
        public double U4
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _U4;
            }
        }
        /// <summary>
        /// 未知
        /// </summary>
        public double U5
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _U5;
            }
        }
        /// <summary>
        /// 未知
        /// </summary>
        public double U6
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _U6;
            }
        }
        /// <summary>
        /// 计算面积
        /// mode2005-2为外箍 或 矩形时为下箍面积
        /// 1800以前的版本为垂直箍筋面积
        /// </summary>
        public double U7
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _U7;
            }
        }
        /// <summary>
        /// 实配
        /// mode2005-2为外箍 或 矩形时为下箍面积
        /// 1800以前的版本为垂直箍筋面积
        /// </summary>
        public double U8
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _U8;
            }
        }

        /// <summary>
        /// 实配
        /// </summary>
        public double U9
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _U9;
            }
        }

        public double U10
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _U10;
            }
        }

        /// <summary>
        /// 实配
        /// </summary>
        public double U11
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _U11;
            }
        }

        public double U12
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _U12;
            }
        }
        /// <summary>
        /// Fields are laid out with no gaps: U1 at offset 0, U2 at 4, U3 at 8, and so on up to U12
        /// at 44.
        /// </summary>
        [SecurityCriticalAttributePlusInlinePreventionAspect()]
        public ColumnChildWrapper( byte[] data, int nStartPos, int nIndex )
            : base( data, nStartPos, nIndex )
        {
            // Offsets count from zero within _Data rather than from nStartPos, so the size worked
            // out below is a length, not an end position.
            int nPos = 0;
            // U1 is the only integer field; every field after it is a four-byte float.
            _U1 = BitConverterPlus.ToInt32( _Data, nPos );
            nPos += 4;

            // ToSingle gives single precision, and the values are exposed through double
            // properties, so U2 to U12 carry float precision widened to double.
            _U2 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _U3 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _U4 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _U5 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _U6 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _U7 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _U8 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _U9 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _U10 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _U11 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _U12 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            // Twelve four-byte fields bring nPos to 48, and ((48 + 3) >> 2) << 2 rounds up to a
            // multiple of four, which leaves 48.
            this._Size = ( ( nPos + 3 ) >> 2 ) << 2;
        }
        /// <summary>
        /// 各个计算项之间右六个字符的填充
        /// </summary>
        private byte[] _End = new byte[] { 0x01, 0x01, 0x01, 0x01, 0x01, 0x01 };

        /// <summary>
        /// Writes U1 to U7 in order, and puts the six 0x01 bytes of _End after each value.
        /// </summary>
        [SecurityCriticalAttributePlusInlinePreventionAspect()]
        public override string ToString()
        {
            List<byte> list = new List<byte>();
            // U1 is an int, so GetBytes gives 4 bytes; U2 to U7 are doubles and give 8 bytes each,
            // for 4 + 6 + 6 × (8 + 6) = 94 bytes in all.
            list.AddRange( BitConverter.GetBytes( this.U1 ) );
            list.AddRange( _End );
            list.AddRange( BitConverter.GetBytes( this.U2 ) );
            list.AddRange( _End );
            list.AddRange( BitConverter.GetBytes( this.U3 ) );
            list.AddRange( _End );
            list.AddRange( BitConverter.GetBytes( this.U4 ) );
            list.AddRange( _End );
            list.AddRange( BitConverter.GetBytes( this.U5 ) );
            list.AddRange( _End );
            list.AddRange( BitConverter.GetBytes( this.U6 ) );
            list.AddRange( _End );
            list.AddRange( BitConverter.GetBytes( this.U7 ) );
            list.AddRange( _End );

            if ( list.Count % 16 != 0 )
            {
                list.RemoveRange( list.Count - 6, 6 );
                list.AddRange( _End );
            }
            // The assembled bytes go to the inherited ToString(byte[]) overload, and its string is
            // returned unchanged.
            return ToString( list.ToArray() );
        }
    }
}
