/*
 * Decodes one record of section reinforcement results. The record holds a float moment M, three
 * ints (Comb, U1, U2) and three floats (b0, h0, As), read in that order from offset 0 of the _Data
 * buffer set up by the RefElementWrapper base constructor. ToString writes the same seven values
 * back in the same order and returns the string from the inherited ToString(byte[]) overload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RENLATIA.SydeTro;

using PvLogiciels.dotNetProtector.Runtime;

namespace RENLATIA.YJK.Base
{
    /// <summary>
    /// 梁，混凝土梁，上部和下部非单筋表，梁支座箍筋计算结果
    ///</summary>
    internal partial class ColumnSecRebarWrapper : RefElementWrapper
    {
        /// <summary>
        /// Always 28 for this record type; the owning collection moves forward by this amount to
        /// reach the next record.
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
        /// 弯矩
        /// </summary>
        public double M
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _M;
            }
        }

        /// <summary>
        /// 工况
        /// </summary>
        public int Comb
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _Comb;
            }
        }

        /// <summary>
        /// 未知U1
        /// 梁截面为1 ，墙截面单筋表3，分布筋1，边缘构件3
        /// 0 墙水平分布筋
        /// 1 梁截面 墙水平分布筋
        /// 2 墙水平分布筋 边缘构件
        /// 3 墙截面上部  钢筋
        /// 4 墙截面下部  钢筋
        /// 5 墙截面边缘构件 集中筋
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
        /// 未知
        /// </summary>
        public int U2
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _U2;
            }
        }

        /// <summary>
        /// 截面尺寸
        /// </summary>
        public double b0
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _b0;
            }
        }

        /// <summary>
        /// 截面尺寸
        /// </summary>
        public double h0
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _h0;
            }
        }
        /// <summary>
        /// 计算面积 mm^2
        /// </summary>
        public double As
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _As;
            }
        }

        [SecurityCriticalAttributePlusInlinePreventionAspect()]
        public ColumnSecRebarWrapper( byte[] data, int nStartPos, int nIndex )
            : base( data, nStartPos, nIndex )
        {
            // Offsets: M 0, Comb 4, U1 8, U2 12, b0 16, h0 20, As 24.
            int nPos = 0;
            _M = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;
            _Comb = BitConverterPlus.ToInt32( _Data, nPos );
            nPos += 4;
            // U1 is stored as the raw integer code; the meanings listed on the property are not
            // checked here.
            _U1 = BitConverterPlus.ToInt32( _Data, nPos );
            nPos += 4;
            _U2 = BitConverterPlus.ToInt32( _Data, nPos );
            nPos += 4;
            // b0, h0 and As are four-byte floats, like M, so all four carry single precision
            // through their double properties.
            _b0 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;
            _h0 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;
            _As = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;
            // Seven four-byte fields bring nPos to 28, which is already a multiple of four, so
            // Size is 28.
            this._Size = ( ( nPos + 3 ) >> 2 ) << 2;
        }

        [SecurityCriticalAttributePlusInlinePreventionAspect()]
        public override string ToString()
        {
            // M, b0, h0 and As are double properties, so GetBytes gives 8 bytes for each and 4 for
            // each int: 4 × 8 + 3 × 4 = 44 bytes, with no padding added.
            List<byte> list = new List<byte>();
            list.AddRange( BitConverter.GetBytes( this.M ) );
            list.AddRange( BitConverter.GetBytes( this.Comb ) );
            list.AddRange( BitConverter.GetBytes( this.U1 ) );
            list.AddRange( BitConverter.GetBytes( this.U2 ) );
            list.AddRange( BitConverter.GetBytes( this.b0 ) );
            list.AddRange( BitConverter.GetBytes( this.h0 ) );
            list.AddRange( BitConverter.GetBytes( this.As ) );
            return ToString( list.ToArray() );
        }
    }
}
