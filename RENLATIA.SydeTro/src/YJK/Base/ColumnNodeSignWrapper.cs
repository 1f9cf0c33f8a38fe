/*
 * Reads a column node-sign record: a leading int Num, followed by a fixed block of ten 8-byte
 * entries that the constructor steps over without parsing. nCount is always 10 and is not read
 * from the data. ToString writes Num and the bytes that BitArrayKit builds from Num and nCount,
 * then pads the result to a multiple of four.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PvLogiciels.dotNetProtector.Runtime;

namespace RENLATIA.YJK.Base
{
    /// <summary>
    /// 柱的节点信息
    /// 张力柱动态
    /// 外缀YJK6.0.2.17版本以上使用，
    ///</summary>
    internal partial class ColumnNodeSignWrapper : ElementWrapper
    {
        private ParaStrThreesWrapper _Parameter;

        /// <summary>
        /// 大小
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
        /// 数量
        /// </summary>
        public int Num
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _Num;
            }
        }

        /// <summary>
        /// 数量
        /// </summary>
        public int nCount
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _nCount;
            }
        }

        [SecurityCriticalAttributePlusInlinePreventionAspect()]
        public ColumnNodeSignWrapper( byte[] data, int nStartPos, YJKBaseVersion version )
        {
            this._Data = data;
            this._StartPos = nStartPos;
            this._Version = version;
            int nPos = 0;

            this._Size = 0;
            // Num is read at the absolute position nStartPos, while nPos counts from zero, so
            // _Size below is a length rather than an end offset.
            _Num = BitConverterPlus.ToInt32( _Data, nStartPos + 0 );
            nPos += 4;
            // The entry count is fixed at ten, and each entry takes 8 bytes, so nPos becomes 4 +
            // 80 = 84.
            _nCount = 10;
            nPos += _nCount * 8;

            // Rounds up to a multiple of four; 84 is already a multiple of four, so Size is 84.
            this._Size = ( ( nPos + 3 ) >> 2 ) << 2;
        }

        [SecurityCriticalAttributePlusInlinePreventionAspect()]
        public override string ToString()
        {
            List<byte> list = new List<byte>();
            list.AddRange( BitConverter.GetBytes( this.Num ) );
            list.AddRange( BitArrayKit.ToBytes( this.Num, this.nCount, 8 ) );
            // Pads with 0x01 bytes, not zeros, until the length is a multiple of four; for
            // example, 85 bytes gains three more to reach 88.
            if ( list.Count % 4 != 0 )
            {
                int nPad = 4 - ( list.Count % 4 );
                for ( int i = 0; i < nPad; i++ )
                {
                    list.Add( 0x01 );
                }
            }
            return ToString( list.ToArray() );
        }
    }
}
