/*
 * Parses a pier placement record: thirteen ints followed by two floats for the X and Y offsets,
 * read back to back from nStartPos in the shared data buffer. The ints include links from the
 * placement to a section (SectionId), to a pier cap definition (ColumnPierId) and to the next and
 * previous nodes. The constructor also keeps the version it receives. ToString writes the same
 * fifteen values in the same order and pads them with zero bytes to a multiple of 16. It then
 * returns the string from the inherited ToString(byte[]) overload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PvLogiciels.dotNetProtector.Runtime;

namespace RENLATIA.YJK.Base
{
    /// <summary>
    /// 墩布置
    ///</summary>
    internal partial class ColumnPositionWrapper : ElementWrapper
    {
        private YJKBaseVersion m_version;
        private BaseStartPosWrapper _Start;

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
        /// 未知
        /// </summary>
        public int MessageStart
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _MessageStart;
            }
        }

        /// <summary>
        /// 未知
        /// 1800版本这个值存在问题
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
        /// 墩帽类型：
        /// 上部墩帽=1,
        /// 下部墩帽=2,
        /// 承台（桩帽）=3,  
        /// 盖梁（桩柱式）=4  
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
        /// 未知
        /// </summary>
        public int U3
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _U3;
            }
        }

        /// <summary>
        /// 未知
        /// 偏心方式
        ///         Circle = 0,
        ///         Both,
        ///         Single
        ///</summary>
        public int SectionNum
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _SectionNum;
            }
        }

        /// <summary>
        /// 截面ID
        /// </summary>
        public int SectionId
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _SectionId;
            }
        }


        /// <summary>
        /// 未知
        /// </summary>
        public int U4
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _U4;
            }
        }

        /// <summary>
        /// 墩帽材料ID
        /// </summary>
        public int ColumnPierNum
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _ColumnPierNum;
            }
        }


        /// <summary>
        /// 墩帽定义Id
        /// </summary>
        public int ColumnPierId
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _ColumnPierId;
            }
        }

        /// <summary>
        /// 未知
        /// </summary>
        public int U5
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _U5;
            }
        }

        /// <summary>
        /// 下级节点
        /// </summary>
        public int NodeNext
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _NodeNext;
            }
        }

        /// <summary>
        /// 上级节点
        /// </summary>
        public int NodeLast
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _NodeLast;
            }
        }

        /// <summary>
        /// X偏心
        /// </summary>
        public double PierOffsetX
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _PierOffsetX;
            }
        }

        /// <summary>
        /// Y偏心
        /// </summary>
        public double PierOffsetY
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _PierOffsetY;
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

        [SecurityCriticalAttributePlusInlinePreventionAspect()]
        public ColumnPositionWrapper( byte[] data, int nStartPos, YJKBaseVersion version )
        {
            this._Data = data;
            m_version = version;
            // Reading starts at the absolute offset nStartPos, and each field moves nPos forward
            // by four bytes.
            int nPos = nStartPos;
            this._Size = 0;

            // Offsets from nStartPos: Num 0, MessageStart 4, U1 8, U2 12, U3 16, SectionNum 20,
            // SectionId 24, U4 28, ColumnPierNum 32, ColumnPierId 36, U5 40, NodeNext 44, NodeLast
            // 48, PierOffsetX 52, PierOffsetY 56.
            _Num = BitConverterPlus.ToInt32( _Data, nPos );
            nPos += 4;

            _MessageStart = BitConverterPlus.ToInt32( _Data, nPos );
            nPos += 4;

            _U1 = BitConverterPlus.ToInt32( _Data, nPos );
            nPos += 4;

            // The cap type is kept as the raw int that was read; nothing here checks it against
            // the listed codes 1 to 4.
            _U2 = BitConverterPlus.ToInt32( _Data, nPos );
            nPos += 4;

            _U3 = BitConverterPlus.ToInt32( _Data, nPos );
            nPos += 4;

            _SectionNum = BitConverterPlus.ToInt32( _Data, nPos );
            nPos += 4;

            _SectionId = BitConverterPlus.ToInt32( _Data, nPos );
            nPos += 4;

            _U4 = BitConverterPlus.ToInt32( _Data, nPos );
            nPos += 4;

            _ColumnPierNum = BitConverterPlus.ToInt32( _Data, nPos );
            nPos += 4;

            _ColumnPierId = BitConverterPlus.ToInt32( _Data, nPos );
            nPos += 4;

            _U5 = BitConverterPlus.ToInt32( _Data, nPos );
            nPos += 4;

            // NodeNext is read before NodeLast, and ToString writes them in the same order.
            _NodeNext = BitConverterPlus.ToInt32( _Data, nPos );
            nPos += 4;
            _NodeLast = BitConverterPlus.ToInt32( _Data, nPos );
            nPos += 4;

            // The offsets are four-byte floats in the buffer and are widened into double
            // properties.
            _PierOffsetX = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _PierOffsetY = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            // Fifteen four-byte fields take nPos to nStartPos + 60, which is then rounded up to a
            // multiple of four; with nStartPos 100 the result is 160.
            this._Size = ( ( nPos + 3 ) >> 2 ) << 2;
        }

        [SecurityCriticalAttributePlusInlinePreventionAspect()]
        public override string ToString()
        {
            List<byte> list = new List<byte>();
            // Thirteen ints give 52 bytes, and the two offsets are doubles, so GetBytes adds 8
            // bytes for each, which makes 68 bytes before padding.
            list.AddRange( BitConverter.GetBytes( this.Num ) );
            list.AddRange( BitConverter.GetBytes( this.MessageStart ) );
            list.AddRange( BitConverter.GetBytes( this.U1 ) );
            list.AddRange( BitConverter.GetBytes( this.U2 ) );
            list.AddRange( BitConverter.GetBytes( this.U3 ) );
            list.AddRange( BitConverter.GetBytes( this.SectionNum ) );
            list.AddRange( BitConverter.GetBytes( this.SectionId ) );
            list.AddRange( BitConverter.GetBytes( this.U4 ) );
            list.AddRange( BitConverter.GetBytes( this.ColumnPierNum ) );
            list.AddRange( BitConverter.GetBytes( this.ColumnPierId ) );
            list.AddRange( BitConverter.GetBytes( this.U5 ) );
            list.AddRange( BitConverter.GetBytes( this.NodeNext ) );
            list.AddRange( BitConverter.GetBytes( this.NodeLast ) );
            list.AddRange( BitConverter.GetBytes( this.PierOffsetX ) );
            list.AddRange( BitConverter.GetBytes( this.PierOffsetY ) );

            // 68 % 16 is 4, so 12 zero bytes are added to reach 80; a length already divisible by
            // 16 is left as it is.
            if ( list.Count % 16 != 0 )
            {
                int nPad = 16 - ( list.Count % 16 );
                for ( int i = 0; i < nPad; i++ )
                {
                    list.Add( 0x00 );
                }
            }
            return ToString( list.ToArray() );
        }
    }
}
