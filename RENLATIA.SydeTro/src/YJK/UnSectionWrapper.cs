/*
 * Presents a section record in a shared byte buffer as typed properties, reading and writing
 * integers and strings through the base class helpers at fixed or computed positions. The record
 * holds two variable-length strings, and the byte count of each is stored before it. Every field
 * after the first string shifts by CustomBlackCout, and everything from MessageStart onward shifts
 * by both byte counts. Section combines SectionType, Width and Length into a SectionBase, and
 * MaterialType remaps two stored material codes. The constructor builds a StartPosWrapper over the
 * same buffer, and the record's extent comes from it.
 */
using System;
using RENLATIA.SydeTro.Material;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.YJK
{
    using SectionTypeEnum = SectionType;

    class UnSectionWrapper : ElementWrapper
    {
        /// <summary>
        /// Built in the constructor over the same buffer and start position. Size and Num both read
        /// through it.
        /// </summary>
        private StartPosWrapper _Start;

        public override int Size
        {
            get
            {
                // The span between the start and end positions that StartPosWrapper reports; for
                // example, Start 1000 and End 1400 give 400.
                return _Start.End - _Start.Start;
            }
        }

        public int Num
        {
            get
            {
                return _Start.Num;
            }
        }


        public int Id
        {
            get
            {
                return GetInt32(56);
            }
        }

        public int Name1
        {
            get
            {
                return GetInt32(60);
            }
        }

        public int Name2
        {
            get
            {
                return GetInt32(64);
            }
        }

        /// <summary>
        /// 个数
        /// </summary>
        public int CustomNameCout
        {
            get
            {
                return GetInt32(100);
            }
        }

        /// <summary>
        /// 2倍的字符串长度
        /// </summary>
        public int CustomBlackCout
        {
            get
            {
                return GetInt32(140);
            }
        }

        public string CustomName
        {
            get
            {
                // The stored count is in bytes, two per character, so it is halved to get the
                // character count; a stored 12 reads 6 characters from position 144.
                return GetStr(144, CustomBlackCout/2);
            }
        }

        public int SectionNameCout
        {
            get
            {
                // The position follows the first string: 144, plus its byte count, plus 4. With
                // CustomBlackCout 12 this gives 160.
                return GetInt32(144 + CustomBlackCout + 4);
            }
        }

        public int SectionBlackCout
        {
            get
            {
                // 24 bytes past SectionNameCout; with CustomBlackCout 12 this is 184.
                return GetInt32(144 + CustomBlackCout + 4 + 24);
            }
        }

        public string SectionName
        {
            get
            {
                // The second string starts 4 bytes after its byte count and, like CustomName,
                // takes half that count as its character length.
                return GetStr(144 + CustomBlackCout + 4 + 24 + 4, SectionBlackCout / 2);
            }
        }

        public int MessageStart
        {
            get
            {
                // The base position for SectionType, Width, Length and Material. It is recomputed
                // on every access from both stored byte counts. With CustomBlackCout 12 and
                // SectionBlackCout 8 it is 144+12+4+24+4+8+184 = 380.
                return 144 + CustomBlackCout + 4 + 24 + 4 + SectionBlackCout + 184;
            }
        }

        /// <summary>
        /// 构件类型
        /// </summary>
        public int SectionType
        {
            get
            {
                // Read through GetInt32, and likewise for Width, Length and Material below.
                return GetInt32(MessageStart + 244);
            }
            set
            {
                // Writes at the same computed position the getter reads, so the stored string byte
                // counts at the time of the call decide where the value lands.
                SetInt32(value, MessageStart + 244);
            }
        }

        public int Width
        {
            get
            {
                return GetInt32(MessageStart + 48);
            }
            set
            {
                SetInt32(value, MessageStart + 48);
            }
        }

        public int Length
        {
            get
            {
                return GetInt32(MessageStart + 104);
            }
            set
            {
                SetInt32(value, MessageStart + 104);
            }
        }

        public int Material
        {
            get
            {
                return GetInt32(MessageStart + 304);
            }
            set
            {
                SetInt32(value, MessageStart + 304);
            }
        }


        public SectionBase Section
        {
            get
            {
                // The raw code is cast to the enum without a check. Any code not listed below,
                // including one with no enum member, makes Section return null.
                SectionTypeEnum type = (SectionTypeEnum)SectionType;
                switch(type)
                {
                    case SectionTypeEnum.Rc:
                    case SectionTypeEnum.Wk:
                    case SectionTypeEnum.Wall:
                        // Rectangular and beam sections are built from a text spec of width and
                        // length joined by '@'; Width 300 and Length 600 give "300@600".
                        return new SectionRectangle(this.Width + "@" + this.Length);
                    case SectionTypeEnum.Cb:
                    case SectionTypeEnum.Bz:
                    case SectionTypeEnum.CbBy:
                    case SectionTypeEnum.KplCb:
                    case SectionTypeEnum.StiffenCb:
                        return new SectionBeam(this.Width + "@" + this.Length);
                    case SectionTypeEnum.CirCol:
                    case SectionTypeEnum.CirBeam:
                    case SectionTypeEnum.StiffenCir:
                    case SectionTypeEnum.StiffenCirBeam:
                    case SectionTypeEnum.CirWall:
                        // The circular kinds pass only Length; Width plays no part.
                        return new SectionGyrate(this.Length);
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Stored codes 8 and 9 are read as MaterialType 4 and 5; the setter writes RebarOnly and
        /// SteelReinforcedConcrete back as 8 and 9. Every other value passes through unchanged.
        /// </summary>
        public virtual MaterialType MaterialType
        {
            get
            {
                int mater = 0;
                if (Material == 8)
                {
                    mater = 4;
                }
                else if (Material == 9)
                {
                    mater = 5;
                }
                else
                {
                    mater = this.Material;
                }
                return (MaterialType)mater;
            }
            set
            {
                // Only the two named members are remapped. Any other member is written as its own
                // integer value.
                int mater = 0;
                switch (value)
                {
                    case MaterialType.RebarOnly:
                        mater = 8;
                        break;
                    case MaterialType.SteelReinforcedConcrete:
                        mater = 9;
                        break;
                    default:
                        mater = (int)value;
                        break;
                }
                this.Material = mater;
            }
        }

        /// <summary>
        /// Stores the caller's array reference rather than a copy, so the setters write straight
        /// into the caller's buffer.
        /// </summary>
        public UnSectionWrapper(byte[] data, int nStartPos, YJKVersion version)
        {
            this._buf = data;
            this.Version = version;
            _Start = new StartPosWrapper(data, nStartPos);
        }


        public override string ToString()
        {
            // Shows the raw type code next to its enum name. A code with no enum member prints as
            // a plain number.
            return string.Format("Id{0},长宽{1}@{2},类型（{3},{4}）", this.Id, this.Width, this.Length,this.SectionType,(SectionTypeEnum)this.SectionType);
        }
    }
}
