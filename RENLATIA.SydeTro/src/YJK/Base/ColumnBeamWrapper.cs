/*
 * Parses one fixed-layout binary record of beam results, and re-serializes many of its values as
 * bytes that are then turned into text. The constructor passes data, nStartPos and nIndex to the
 * RefElementWrapper base, then reads fifty consecutive 4-byte values from _Data with
 * BitConverterPlus, as Single or Int32, into backing fields. Each property only returns a field
 * the constructor set; no setter is shown, so the values are fixed once construction finishes.
 * Size reports how many bytes the constructor consumed. ToString writes many of these values into
 * a byte list, each followed by the six-byte _Head separator, may swap the final separator for
 * _End, and hands the array to a ToString(byte[]) overload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PvLogiciels.dotNetProtector.Runtime;

namespace RENLATIA.YJK.Base
{
    /// <summary>
    /// 梁，混凝土构件详细计算结果
    /// </summary>
    internal partial class ColumnBeamWrapper : RefElementWrapper
    {
        /// <summary>
        /// Overrides the base Size with the byte count the constructor consumed. Traced through the
        /// constructor: fifty 4-byte reads leave nPos at 200, and ((200 + 3) &gt;&gt; 2) &lt;&lt; 2
        /// = (203 &gt;&gt; 2) &lt;&lt; 2 = 50 &lt;&lt; 2 = 200.
        /// </summary>
        public override int Size
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Returns the stored count rather than recomputing it, so the value stays tied to
                // the layout the constructor actually read.
                return this._Size;
            }
        }

        /// <summary>
        /// 上侧纵筋计算面积
        /// </summary>
        public double TopAsu
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Filled by a single-precision read at offset 0 of _Data, so the value carries
                // only Single precision even though the property type is double.
                return _TopAsu;
            }
        }

        /// <summary>
        /// 未知
        /// 在mode2005-2版本反序出来的值没有问题
        /// </summary>
        public double U3
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read as a Single at offset 4, immediately after TopAsu.
                return _U3;
            }
        }
        /// <summary>
        /// 上侧纵筋实配面积
        /// </summary>
        public double SteelTop
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read as a Single at offset 8. ToString does not write this value.
                return _SteelTop;
            }
        }

        /// <summary>
        /// 未知
        /// 在mode2005-2版本反序出来的值没有问题
        /// </summary>
        public double U5
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read as a Single at offset 12, the first of three neighbouring values U5, U6 and
                // U7.
                return _U5;
            }
        }

        /// <summary>
        /// 未知
        /// 在mode2005-2版本反序出来的值没有问题
        /// </summary>
        public double U6
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read as a Single at offset 16.
                return _U6;
            }
        }

        /// <summary>
        /// 未知
        /// 在mode2005-2版本反序出来的值没有问题
        /// </summary>
        public double U7
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read as a Single at offset 20, the last value before the first integer field.
                return _U7;
            }
        }
        /// <summary>
        /// 控制工况
        /// </summary>
        public int LoadCombTopM
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read with ToInt32 at offset 24, so it holds an integer bit pattern rather than a
                // widened float.
                return _LoadCombTopM;
            }
        }

        /// <summary>
        /// 上侧纵筋控制弯矩
        /// </summary>
        public double TopM
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read as a Single at offset 28. It is the first value ToString writes, even
                // though seven values precede it in the record.
                return _TopM;
            }
        }

        /// <summary>
        /// 未知
        /// 1800版本这个值存在问题
        /// </summary>
        public double TopAsu1
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read as a Single at offset 32, where the second group of values begins. ToString
                // skips it and starts its second entry at U11.
                return _TopAsu1;
            }
        }

        /// <summary>
        /// 未知
        /// </summary>
        public double U11
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read as a Single at offset 36. It is the second entry ToString writes.
                return _U11;
            }
        }

        /// <summary>
        /// 未知
        /// 1800版本这个值存在问题
        /// </summary>
        public double SteelTop1
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read as a Single at offset 40.
                return _SteelTop1;
            }
        }

        /// <summary>
        /// Read as a Single at offset 44. It is the fourth entry ToString writes.
        /// </summary>
        public double BtmAsd
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _BtmAsd;
            }
        }

        /// <summary>
        /// 未知
        /// </summary>
        public double U14
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read as a Single at offset 48, between BtmAsd and SteelBot.
                return _U14;
            }
        }

        /// <summary>
        /// 未知
        /// 1800版本这个值存在问题
        /// </summary>
        public double SteelBot
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read as a Single at offset 52.
                return _SteelBot;
            }
        }
        /// <summary>
        /// 控制工况
        /// </summary>
        public int LoadCombBotM
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read with ToInt32 at offset 56. ToString passes the backing field, so the width
                // of the written value depends on that field's declared type.
                return _LoadCombBotM;
            }
        }

        /// <summary>
        /// 未知
        /// 1800版本这个值存在问题
        /// </summary>
        public double BotM
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read as a Single at offset 60, which closes the second group.
                return _BotM;
            }
        }

        /// <summary>
        /// 未知
        /// </summary>
        public double U18
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read as a Single at offset 64. U18 through U22 fill offsets 64 to 80 before the
                // shear values.
                return _U18;
            }
        }

        /// <summary>
        /// 未知
        /// 在mode2005-2版本反序出来的值没有问题
        /// </summary>
        public double U19
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read as a Single at offset 68.
                return _U19;
            }
        }
        /// <summary>
        /// 未知
        /// </summary>
        public double U20
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read as a Single at offset 72.
                return _U20;
            }
        }

        /// <summary>
        /// 未知
        /// </summary>
        public double U21
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read as a Single at offset 76.
                return _U21;
            }
        }

        /// <summary>
        /// 未知
        /// </summary>
        public double U22
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read as a Single at offset 80.
                return _U22;
            }
        }

        /// <summary>
        /// 未知
        /// </summary>
        public double Asv1
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read as a Single at offset 84, just before Asv.
                return _Asv1;
            }
        }

        /// <summary>
        /// Read as a Single at offset 88. It is the fifteenth entry ToString writes.
        /// </summary>
        public double Asv
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _Asv;
            }
        }

        /// <summary>
        /// 控制工况
        /// </summary>
        public int LoadCombVkn
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read with ToInt32 at offset 92, between Asv and Vkn.
                return _LoadCombVkn;
            }
        }
        /// <summary>
        /// 控制剪力
        /// </summary>
        public double Vkn
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read as a Single at offset 96. ToString writes this value through the property,
                // not the field.
                return _Vkn;
            }
        }
        /// <summary>
        /// 未知
        /// 1800版本这个值存在问题
        /// </summary>
        public double TopAsu2
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read as a Single at offset 100, where the third group of values begins.
                return _TopAsu2;
            }
        }
        /// <summary>
        /// Read as a Single at offset 104, between TopAsu2 and SteelTop2.
        /// </summary>
        public double U28
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _U28;
            }
        }

        /// <summary>
        /// Read as a Single at offset 108.
        /// </summary>
        public double SteelTop2
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _SteelTop2;
            }
        }

        /// <summary>
        /// Read as a Single at offset 112. Its backing field is _U.
        /// </summary>
        public double U
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _U;
            }
        }

        /// <summary>
        /// Read as a Single at offset 116.
        /// </summary>
        public double U30
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _U30;
            }
        }

        /// <summary>
        /// 未知
        /// </summary>
        public int U31
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read with ToInt32 at offset 120. Because the property is int,
                // BitConverter.GetBytes in ToString emits 4 bytes for it.
                return _U31;
            }
        }
        /// <summary>
        /// 上侧纵筋控制工况
        /// </summary>
        public int LoadCombTopM2
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read with ToInt32 at offset 124, directly after the integer U31.
                return _LoadCombTopM2;
            }
        }

        /// <summary>
        /// t10.上侧纵筋控制弯矩
        /// </summary>
        public double TopM2
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read as a Single at offset 128.
                return _TopM2;
            }
        }

        /// <summary>
        /// 未知
        /// 1800版本这个值存在问题
        /// </summary>
        public double TopAsu2_2
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read as a Single at offset 132.
                return _TopAsu2_2;
            }
        }

        /// <summary>
        /// 未知
        /// </summary>
        public double U35
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read as a Single at offset 136.
                return _U35;
            }
        }

        /// <summary>
        /// 未知
        /// 1800版本这个值存在问题
        /// </summary>
        public double SteelTop2_2
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read as a Single at offset 140.
                return _SteelTop2_2;
            }
        }

        /// <summary>
        /// Read as a Single at offset 144.
        /// </summary>
        public double BtmAsd2
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _BtmAsd2;
            }
        }

        /// <summary>
        /// 未知
        /// </summary>
        public double U38
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read as a Single at offset 148.
                return _U38;
            }
        }

        /// <summary>
        /// 未知
        /// 1800版本这个值存在问题
        /// </summary>
        public double SteelBot2
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read as a Single at offset 152.
                return _SteelBot2;
            }
        }
        /// <summary>
        /// 控制工况
        /// </summary>
        public int LoadCombBotM2
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read with ToInt32 at offset 156. As an int property, it is written by ToString
                // as 4 bytes.
                return _LoadCombBotM2;
            }
        }
        /// <summary>
        /// Read as a Single at offset 160, which closes the bottom values of the third group.
        /// </summary>
        public double BotM2
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _BotM2;
            }
        }

        /// <summary>
        /// Read as a Single at offset 164, the first of five consecutive values U42 to U46 that end
        /// at offset 180.
        /// </summary>
        public double U42
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _U42;
            }
        }

        /// <summary>
        /// Read as a Single at offset 168.
        /// </summary>
        public double U43
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _U43;
            }
        }

        /// <summary>
        /// Read as a Single at offset 172.
        /// </summary>
        public double U44
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _U44;
            }
        }

        /// <summary>
        /// Read as a Single at offset 176.
        /// </summary>
        public double U45
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _U45;
            }
        }

        /// <summary>
        /// Read as a Single at offset 180.
        /// </summary>
        public double U46
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _U46;
            }
        }
        /// <summary>
        /// 未知
        /// </summary>
        public double Asv2
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read as a Single at offset 184.
                return _Asv2;
            }
        }

        /// <summary>
        /// Read as a Single at offset 188. It is the final value ToString writes before it checks
        /// the length.
        /// </summary>
        public double U48
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return _U48;
            }
        }
        /// <summary>
        /// 控制工况
        /// </summary>
        public int LoadCombVkn2
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read with ToInt32 at offset 192. ToString does not write this value.
                return _LoadCombVkn2;
            }
        }
        /// <summary>
        /// t11.控制剪力
        /// </summary>
        public double Vkn2
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                // Read as a Single at offset 196. It is the last read in the constructor, ending
                // at byte 200.
                return _Vkn2;
            }
        }

        /// <summary>
        /// Calls the base constructor first, because every read below depends on the _Data it
        /// prepares. All fifty reads assume _Data holds at least 200 bytes from offset 0.
        /// </summary>
        [SecurityCriticalAttributePlusInlinePreventionAspect()]
        public ColumnBeamWrapper( byte[] data, int nStartPos, int nIndex )
            : base( data, nStartPos, nIndex )
        {
            // Fields are read from offset 0 of _Data, so the base constructor has already
            // positioned _Data at this record; every field is 4 bytes, read in file order.
            int nPos = 0;
            // Offset 0 of _Data. Each read is followed by a fixed 4-byte advance, so inserting or
            // removing a field shifts every later offset.
            _TopAsu = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _U3 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _SteelTop = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _U5 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _U6 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _U7 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            // The load-combination fields are stored as 32-bit integers and read with ToInt32;
            // reading them as Single would misread the bit pattern.
            _LoadCombTopM = BitConverterPlus.ToInt32( _Data, nPos );
            // After this advance nPos is 28, the offset of TopM.
            nPos += 4;

            _TopM = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;


            // The record repeats its top/bottom/shear groups for a second position; the layout of
            // each group must stay in step with the reads above.
            _TopAsu1 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _U11 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _SteelTop1 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _BtmAsd = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _U14 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _SteelBot = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _LoadCombBotM = BitConverterPlus.ToInt32( _Data, nPos );
            nPos += 4;

            _BotM = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;


            // U18 starts at offset 64, after the sixteen values of the first two groups.
            _U18 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _U19 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _U20 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;


            _U21 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _U22 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _Asv1 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _Asv = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            // Offset 92. This is the integer that precedes the Single at offset 96.
            _LoadCombVkn = BitConverterPlus.ToInt32( _Data, nPos );
            nPos += 4;

            _Vkn = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;


            _TopAsu2 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _U28 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _SteelTop2 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _U = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _U30 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;


            // _U31 is read as an integer, unlike its neighbours; changing its type shifts no
            // offset but changes its value.
            _U31 = BitConverterPlus.ToInt32( _Data, nPos );
            nPos += 4;

            // Offset 124. Two integer reads sit side by side here, U31 at 120 and this one.
            _LoadCombTopM2 = BitConverterPlus.ToInt32( _Data, nPos );
            nPos += 4;

            _TopM2 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _TopAsu2_2 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _U35 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _SteelTop2_2 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _BtmAsd2 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _U38 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _SteelBot2 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _LoadCombBotM2 = BitConverterPlus.ToInt32( _Data, nPos );
            nPos += 4;

            _BotM2 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;


            _U42 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _U43 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _U44 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _U45 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _U46 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _Asv2 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            _U48 = BitConverterPlus.ToSingle( _Data, nPos );
            nPos += 4;

            // Offset 192. This is the last integer in the record.
            _LoadCombVkn2 = BitConverterPlus.ToInt32( _Data, nPos );
            nPos += 4;

            _Vkn2 = BitConverterPlus.ToSingle( _Data, nPos );
            // This advance brings nPos to 200, the figure the Size calculation below starts from.
            nPos += 4;

            // Size rounds the bytes consumed up to a multiple of 4; with 48 four-byte fields nPos
            // is 192, already aligned, so Size is 192.
            this._Size = ( ( nPos + 3 ) >> 2 ) << 2;
        }

        /// <summary>
        /// 各个计算项之间右六个字符的填充
        /// </summary>
        private byte[] _Head = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x01, 0x01 };
        /// <summary>
        /// Same length as _Head, so replacing one with the other keeps the list length. All six
        /// bytes are 0x01.
        /// </summary>
        private byte[] _End = new byte[] { 0x01, 0x01, 0x01, 0x01, 0x01, 0x01 };

        /// <summary>
        /// Writes selected fields, each followed by the six-byte _Head separator, so every entry
        /// takes 10 bytes (4 value bytes plus 6).
        /// </summary>
        [SecurityCriticalAttributePlusInlinePreventionAspect()]
        public override string ToString()
        {
            // Collects the raw bytes. Entries are appended strictly in the order written below.
            List<byte> list = new List<byte>();

            // The write order and field set differ from the read order in the constructor; a
            // reader of this output must follow this sequence, not the file layout.
            list.AddRange( BitConverter.GetBytes( this._TopM ) );
            // Every value is followed by a copy of _Head, which is four 0x00 bytes and then two
            // 0x01 bytes.
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this._U11 ) );
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this._SteelTop1 ) );
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this._BtmAsd ) );
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this._U14 ) );
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this._SteelBot ) );
            list.AddRange( _Head );

            // Passes the backing field, so the number of bytes GetBytes emits follows the field's
            // declared type.
            list.AddRange( BitConverter.GetBytes( this._LoadCombBotM ) );
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this._BotM ) );
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this._U18 ) );
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this._U19 ) );
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this._U20 ) );
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this._U21 ) );
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this._U22 ) );
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this._Asv1 ) );
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this._Asv ) );
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this._LoadCombVkn ) );
            list.AddRange( _Head );

            // From here on properties are passed. Vkn is a double, so GetBytes emits 8 bytes and
            // the entry spans 14 bytes with its separator.
            list.AddRange( BitConverter.GetBytes( this.Vkn ) );
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this.TopAsu2 ) );
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this.U28 ) );
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this.SteelTop2 ) );
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this.U ) );
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this.U30 ) );
            list.AddRange( _Head );

            // U31 is an int property, so this entry is 4 value bytes plus 6 separator bytes, which
            // is 10.
            list.AddRange( BitConverter.GetBytes( this.U31 ) );
            list.AddRange( _Head );

            // LoadCombTopM2 is also an int property, giving another 10-byte entry.
            list.AddRange( BitConverter.GetBytes( this.LoadCombTopM2 ) );
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this.TopM2 ) );
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this.TopAsu2_2 ) );
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this.U35 ) );
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this.BtmAsd2 ) );
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this.U38 ) );
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this.SteelBot2 ) );
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this.LoadCombBotM2 ) );
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this.BotM2 ) );
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this.U42 ) );
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this.U43 ) );
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this.U44 ) );
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this.U45 ) );
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this.U46 ) );
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this.Asv2 ) );
            list.AddRange( _Head );

            list.AddRange( BitConverter.GetBytes( this.U48 ) );
            // This is the final separator. The check below may replace it with _End.
            list.AddRange( _Head );

            // When the total is not a multiple of 16, the last separator is swapped for _End so
            // the output ends in six 0x01 bytes; the length itself is unchanged.
            if ( list.Count % 16 != 0 )
            {
                // Removing six bytes assumes at least one entry was written, which always holds
                // since the list is built unconditionally above.
                list.RemoveRange( list.Count - 6, 6 );
                // Because six bytes were removed, appending six keeps the count the same. For
                // example, a count of 100 gives 100 % 16 = 4, so the trailing 00 00 00 00 01 01
                // becomes 01 01 01 01 01 01. A count of 96 leaves _Head in place.
                list.AddRange( _End );
            }

            // The byte array is turned into text by the base ToString overload.
            return ToString( list.ToArray() );
        }
    }
}
