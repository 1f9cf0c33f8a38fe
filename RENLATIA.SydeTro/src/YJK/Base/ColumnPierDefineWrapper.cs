/*
 * Parses a pier cap definition. It reads seven consecutive ints from nStartPos (Num, SectionNum,
 * Length, Width, Height, Height2, Direction) and then a section through SectionFactory.Create,
 * which also reports where it stopped reading. The version passed in is kept for ToString.
 * ToString writes six header ints, then Direction and a zero block in an order that depends on the
 * version, then the section's bytes, and finally zero padding to a 16-byte multiple.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using RENLATIA.SydeTro.Section;
using PvLogiciels.dotNetProtector.Runtime;

namespace RENLATIA.YJK.Base
{
    /// <summary>
    /// 墩帽定义
    ///</summary>
    internal partial class ColumnPierDefineWrapper : ElementWrapper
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
        /// 数量
        /// </summary>
        public int SectionNum
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _SectionNum;
            }
        }

        public int Length
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _Length;
            }
        }

        public int Width
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _Width;
            }
        }

        public int Height
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _Height;
            }
        }

        public int Height2
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _Height2;
            }
        }

        /// <summary>
        /// 圆形截面重写为0，矩形截面1
        /// </summary>
        public int Direction
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _Direction;
            }
        }

        public SectionBase Section
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _Section;
            }
        }

        [SecurityCriticalAttributePlusInlinePreventionAspect()]
        public ColumnPierDefineWrapper( byte[] data, int nStartPos, YJKBaseVersion version )
        {
            this._Data = data;
            m_version = version;
            // Positions here are absolute indexes into the shared data buffer, starting at
            // nStartPos.
            int nPos = nStartPos;
            this._Size = 0;

            _Num = BitConverterPlus.ToInt32( _Data, nPos );
            nPos += 4;

            _SectionNum = BitConverterPlus.ToInt32( _Data, nPos );
            nPos += 4;
            _Length = BitConverterPlus.ToInt32( _Data, nPos );
            nPos += 4;

            _Width = BitConverterPlus.ToInt32( _Data, nPos );
            nPos += 4;

            _Height = BitConverterPlus.ToInt32( _Data, nPos );
            nPos += 4;

            _Height2 = BitConverterPlus.ToInt32( _Data, nPos );
            nPos += 4;
            _Direction = BitConverterPlus.ToInt32( _Data, nPos );
            nPos += 4;
            // The list is given SectionNum null slots before SectionFactory.Create receives it; a
            // negative SectionNum makes the array allocation throw.
            this._List = new List<IZip>( new IZip[this._SectionNum] );
            // Create returns the section and, through out nPos, the position just past it, which
            // the size calculation below uses.
            this._Section = SectionFactory.Create( this._Data, nPos, this._List, out nPos );

            // Rounds nPos up to a multiple of four; for example, 1037 becomes 1040.
            this._Size = ( ( nPos + 3 ) >> 2 ) << 2;
        }

        [SecurityCriticalAttributePlusInlinePreventionAspect()]
        public override string ToString()
        {
            List<byte> list = new List<byte>();
            list.AddRange( BitConverter.GetBytes( this.Num ) );
            list.AddRange( BitConverter.GetBytes( this.SectionNum ) );
            list.AddRange( BitConverter.GetBytes( this.Length ) );
            list.AddRange( BitConverter.GetBytes( this.Width ) );
            list.AddRange( BitConverter.GetBytes( this.Height ) );
            list.AddRange( BitConverter.GetBytes( this.Height2 ) );

            // Version compares its components in order; Builder and Revision fill the second and
            // third places, so 5.2.8 takes the first branch, while 5.2.9 and 5.3.0 take the
            // second.
            if ( new Version( this.m_version.Major, this.m_version.Builder, this.m_version.Revision ) < new Version( 5, 2, 9 ) )
            {
                // Older layout: the BitArrayKit.ToBytes(0, 6) block is placed before Direction.
                list.AddRange( BitArrayKit.ToBytes( 0, 6 ) );
                list.AddRange( BitConverter.GetBytes( this.Direction ) );
                list.AddRange( _Section.ToArray() );
            }
            else
            {
                // Newer layout: Direction comes first, followed by the BitArrayKit.ToBytes(0, 5)
                // block.
                list.AddRange( BitConverter.GetBytes( this.Direction ) );
                list.AddRange( BitArrayKit.ToBytes( 0, 5 ) );
                list.AddRange( _Section.ToArray() );
            }
            if ( list.Count % 16 != 0 )
            {
                // Asks BitArrayKit for 16 - (Count % 16) more zeros; for example, a 70-byte list
                // asks for 10 to reach 80. A length already divisible by 16 gets nothing.
                list.AddRange( BitArrayKit.ToBytes( 0, 16 - ( list.Count % 16 ) ) );
            }
            return ToString( list.ToArray() );
        }
    }
}
