/*
 * Reads and writes a load record in a shared byte buffer and picks a section wrapper for it. Fixed
 * int fields sit at offsets from the inherited start, followed by a custom name of variable
 * length. The custom name's two counts set MessageStart, and every later field, including the
 * section name, is measured from MessageStart. CreateSection reads SectionName and maps it, by
 * format version and text match, to a SectionWrapper subtype built over the data and position the
 * caller passes in.
 */
using System;
using System.Linq;

namespace RENLATIA.YJK
{
    class LoadWrapper : ElementWrapper
    {
        /// <summary>
        /// This StartPosWrapper field hides the inherited start offset of the same name, which is
        /// why the accessors below reach the offset as base._Start.
        /// </summary>
        public StartPosWrapper _Start;

        /// <summary>
        /// This override adds nothing to the base size, so the name counts below do not enter it
        /// here.
        /// </summary>
        public override int Size
        {
            get
            {
                return base.Size;
            }
        }

        /// <summary>
        /// Num, Id, Name1 and Name2 sit at fixed offsets from the record start, so the custom name
        /// length does not move them.
        /// </summary>
        public int Num
        {
            get
            {
                return this.Serializer.ReadInt32(base._Start + 4);
            }
            set
            {
                this.Serializer.SetInt32(base._Start + 4, value);
            }
        }
        public int Id
        {
            get
            {
                return this.Serializer.ReadInt32(base._Start + 8);
            }
            set
            {
                this.Serializer.SetInt32(base._Start + 8, value);
            }
        }
        public int Name1
        {
            get
            {
                return this.Serializer.ReadInt32(base._Start + 12);
            }
            set
            {
                this.Serializer.SetInt32(base._Start + 12, value);
            }
        }
        public int Name2
        {
            get
            {
                return this.Serializer.ReadInt32(base._Start + 16);
            }
            set
            {
                this.Serializer.SetInt32(base._Start + 16, value);
            }
        }
        /// <summary>
        /// The custom name counts sit at fixed offsets 500 and 504 and the name text at 508. None
        /// of these depend on MessageStart.
        /// </summary>
        public int CustomNameCout
        {
            get
            {
                return this.Serializer.ReadInt32(base._Start + 500);
            }
            set
            {
                this.Serializer.SetInt32(base._Start + 500, value);
            }
        }
        public int CustomBlackCout
        {
            get
            {
                return this.Serializer.ReadInt32(base._Start + 504);
            }
            set
            {
                this.Serializer.SetInt32(base._Start + 504, value);
            }
        }
        public string CustomName
        {
            get
            {
                // The custom name follows its two counts, and the string length is their sum.
                return this.Serializer.ReadString(base._Start + 508, this.CustomNameCout + this.CustomBlackCout);
            }
            // The setter writes only the text. The read length and MessageStart come from the two
            // counts alone, so a name of a new length moves nothing unless the counts change too.
            set
            {
                this.Serializer.SetString(base._Start + 508, value);
            }
        }
        /// <summary>
        /// The section fields are measured from MessageStart, so they move with the custom name.
        /// With counts 10 and 2, MessageStart is _Start + 36 and this count is read at _Start +
        /// 704.
        /// </summary>
        public int SectionNameCout
        {
            get
            {
                return this.Serializer.ReadInt32(this.MessageStart + 668);
            }
            set
            {
                this.Serializer.SetInt32(this.MessageStart + 668, value);
            }
        }
        public int SectionBlackCout
        {
            get
            {
                return this.Serializer.ReadInt32(this.MessageStart + 672);
            }
            set
            {
                this.Serializer.SetInt32(this.MessageStart + 672, value);
            }
        }
        public string SectionName
        {
            get
            {
                // A zero section-name count means there is no section, and CreateSection then
                // returns null.
                if (this.SectionNameCout == 0)
                    return null;
                return this.Serializer.ReadString(this.MessageStart + 676, this.SectionNameCout + this.SectionBlackCout);
            }
            // The setter writes only the text at MessageStart + 676. The two section counts are
            // separate fields, and while SectionNameCout is zero the getter still returns null.
            set
            {
                this.Serializer.SetString(this.MessageStart + 676, value);
            }
        }

        public int MessageStart
        {
            get
            {
                // All fields after MessageStart shift with the length of the custom name. For
                // example, 10 + 2 puts MessageStart at _Start + 36.
                return base._Start + 24 + this.CustomNameCout + this.CustomBlackCout;
            }
        }

        /// <summary>
        /// SectionType also moves with the custom name length because it is read relative to
        /// MessageStart.
        /// </summary>
        public int SectionType
        {
            get
            {
                return this.Serializer.ReadInt32(this.MessageStart + 28);
            }
            set
            {
                this.Serializer.SetInt32(this.MessageStart + 28, value);
            }
        }

        /// <summary>
        /// This constructor sets no buffer or position, and the state is left to the base class's
        /// parameterless constructor.
        /// </summary>
        public LoadWrapper()
        {
        }

        public LoadWrapper(byte[] data, int nStartPos, YJKVersion version)
            : base(data, nStartPos, version)
        {

        }

        /// <summary>
        /// The start wrapper only supplies the byte buffer and offset, and the _Start field stays
        /// null here.
        /// </summary>
        public LoadWrapper(StartPosWrapper start, YJKVersion version)
            : base(start._DataList, start._StartPos, version)
        {

        }

        /// <summary>
        /// This picks the section wrapper subtype from the section name. The result is null when
        /// there is no name or when nothing matches in format 183 and later.
        /// </summary>
        public SectionWrapper CreateSection(byte[] data, int nPos, YJKVersion version)
        {
            // The section name is read once and then tested against every branch below.
            string str = this.SectionName;
            if (string.IsNullOrEmpty(str))
                return null;
            // Ver must parse as a number. A value that does not parse throws a FormatException.
            if (double.Parse(version.Ver) >= 183)
            {
                // The order of the checks matters because they use substring matching. For
                // example, "厚钢板组合圆钢管" must not be caught by an earlier, broader check.
                if (str.Contains("L形") || (str.Contains("Z形") && !str.Contains("Double Z形截面")))
                {
                    // The exclusion sends "Double Z形截面" past this branch to the DoubleZ形截面 check
                    // at the end of the chain.
                    return new L形SectionWrapper(data, nPos, version);
                }
                else if (str.Contains("成品围檩"))
                {
                    // Names that contain 成品围檩 get the general SectionWrapper, with no subtype.
                    return new SectionWrapper(data, nPos, version);
                }
                else if (string.Compare(str, "固端梁") == 0)
                {
                    // Only an exact match on 固端梁 lands here, and it yields null just as a missing
                    // section name does.
                    return null;
                }
                else if (str.Contains("十字形") && !str.Contains("型钢混凝土十字形混合墙"))
                {
                    // The exclusion lets 型钢混凝土十字形混合墙 pass this branch and reach its own check
                    // further down.
                    return new SectionWrapper(data, nPos, version);
                }
                else if (str.Equals("圆钢管"))
                {
                    // Version 184 uses its own round steel tube layout. Note that this reads
                    // _Version, while the other branches use the version parameter.
                    if (this._Version.Ver.Equals("184"))
                        return new 圆钢管SectionWrapper_184(data, nPos, version);
                    else
                        return new 圆管SectionWrapper(data, nPos, version);
                }
                else if (str.Contains("10.9级高强度扭剪型螺栓连接"))
                {
                    return new 高强螺栓SectionWrapper(data, nPos, version);
                }
                else if (str.Contains("槽形"))
                {
                    return new 槽形SectionWrapper(data, nPos, version);
                }
                else if (str.Contains("梯形") && !str.Contains("梯形混合墙"))
                {
                    // Names that contain 梯形混合墙, such as 型钢混凝土梯形混合墙 and 型钢混凝土异形梯形混合墙, skip this
                    // branch and reach their own later checks.
                    return new 梯形SectionWrapper(data, nPos, version);
                }
                else if (str.Contains("60混凝土") || str.Contains("65混凝土") || str.Contains("C30混凝土") || str.Contains("自定义"))
                {
                    // Any one of the four substrings is enough to choose the concrete wrapper,
                    // wherever it appears in the name.
                    return new 混凝土SectionWrapper(data, nPos, version);
                }
                else if (str.Contains("部分覆土式独立地下室外墙"))
                {
                    return new 部分覆土式独立地下室外墙SectionWrapper(data, nPos, version);
                }
                else if (str.Contains("厚钢板组合圆钢管"))
                {
                    return new 厚钢板组合圆钢管SectionWrapper(data, nPos, version);
                }
                else if (str.Contains("型钢混凝土箱形截面"))
                {
                    return new 型钢混凝土箱形截面SectionWrapper(data, nPos, version);
                }
                else if (str.Contains("钢管叠合墙逆作法构件"))
                {
                    return new 钢管叠合墙逆作法构件SectionWrapper(data, nPos, version);
                }
                else if (str.Contains("型钢混凝土梯形混合墙"))
                {
                    return new 型钢混凝土梯形混合墙SectionWrapper(data, nPos, version);
                }
                else if (str.Contains("地下室逆作法外挂板构件"))
                {
                    return new 地下室逆作法外挂板构件SectionWrapper(data, nPos, version);
                }
                else if (str.Contains("型钢混凝土箱形混合墙"))
                {
                    // Box-shaped and cross-shaped mixed walls both map to 型钢箱型SectionWrapper.
                    return new 型钢箱型SectionWrapper(data, nPos, version);
                }
                else if (str.Contains("型钢混凝土十字形混合墙"))
                {
                    return new 型钢箱型SectionWrapper(data, nPos, version);
                }
                else if (str.Contains("其它"))
                {
                    return new 其它SectionWrapper(data, nPos, version);
                }
                else if (str.Contains("钢管叠合墙RABT施工法构件"))
                {
                    return new 钢管叠合墙RABT施工法构件SectionWrapper(data, nPos, version);
                }
                else if (str.Contains("型钢混凝土箱形边框柱墙"))
                {
                    return new 型钢混凝土箱形边框柱墙SectionWrapper(data, nPos, version);
                }
                else if (str.Contains("双工字钢组合梁"))
                {
                    return new 双工字钢组合梁SectionWrapper(data, nPos, version);
                }
                else if (str.Contains("双槽钢组合梁"))
                {
                    return new 双槽钢组合梁SectionWrapper(data, nPos, version);
                }
                else if (str.Contains("双角钢组合梁"))
                {
                    return new 双角钢组合梁SectionWrapper(data, nPos, version);
                }
                else if (str.Contains("双T形钢组合构件"))
                {
                    return new 双T形钢组合构件SectionWrapper(data, nPos, version);
                }
                else if (str.Contains("AZUMA钢骨组合构件"))
                {
                    return new AZUMA钢骨组合构件SectionWrapper(data, nPos, version);
                }
                else if (str.Contains("钢筋混凝土方形截面构件"))
                {
                    return new 钢筋混凝土方形截面构件SectionWrapper(data, nPos, version);
                }
                else if (str.Contains("钢筋混凝土圆形截面构件"))
                {
                    return new 钢筋混凝土圆形截面构件SectionWrapper(data, nPos, version);
                }
                else if (str.Contains("钢筋混凝土矩形截面构件"))
                {
                    return new 钢筋混凝土矩形截面构件SectionWrapper(data, nPos, version);
                }
                else if (str.Contains("地下室逆作法外挂墙截面"))
                {
                    return new 地下室逆作法外挂墙截面SectionWrapper(data, nPos, version);
                }
                else if (str.Contains("型钢混凝土异形梯形混合墙"))
                {
                    return new 型钢混凝土异形梯形混合墙SectionWrapper(data, nPos, version);
                }
                else if (str.Contains("Double C形截面"))
                {
                    return new DoubleC形截面SectionWrapper(data, nPos, version);
                }
                else if (str.Contains("Double Z形截面"))
                {
                    // A Double Z name arrives here only because the first check in this chain
                    // excludes it.
                    return new DoubleZ形截面SectionWrapper(data, nPos, version);
                }
            }
            else
            {
                // Before version 183, the checks are substring matches and any name that is not
                // recognized falls back to the general SectionWrapper.
                if (str.Contains("L形") || str.Contains("Z形"))
                {
                    // This runs first, so "Double Z形截面" becomes an L形 wrapper in formats before
                    // 183.
                    return new L形SectionWrapper(data, nPos, version);
                }
                else if (str.Contains("圆钢管"))
                {
                    // This is a substring match, unlike the exact Equals in the 183 chain, so
                    // "厚钢板组合圆钢管" maps to 圆管SectionWrapper in older formats.
                    return new 圆管SectionWrapper(data, nPos, version);
                }
                else if (str.Contains("T形"))
                {
                    return new T形SectionWrapper(data, nPos, version);
                }
                else if (str.Contains("箱形"))
                {
                    return new 箱形SectionWrapper(data, nPos, version);
                }
                else if (str.Contains("钢骨混凝土组合构件"))
                {
                    return new 钢骨混凝土组合构件SectionWrapper(data, nPos, version);
                }
                else
                    return new SectionWrapper(data, nPos, version);
            }
            // This is reached only when a name in the 183-and-later chain matched no check,
            // because the older chain returns on every path.
            return null;
        }
    }
}
