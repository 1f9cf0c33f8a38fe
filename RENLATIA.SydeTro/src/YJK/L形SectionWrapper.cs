/*
 * Wraps an L形 section record whose four int dimensions sit at MessageStart+840 through +852.
 * SectionBase turns this record into a SectionType_Steel held in the shared YJKSectionLib. It
 * looks the section up by SectionName and builds one only when none is found, then caches it, so
 * later lookups return the stored entry.
 */
using System;
using System.Text;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.YJK
{
    class L形SectionWrapper : SectionWrapper
    {
        public int 腹板厚度
        {
            get
            {
                // The four dimensions are consecutive 4-byte ints at offsets 840, 844, 848 and
                // 852.
                return this.Serializer.ReadInt32(this.MessageStart + 840);
            }
            set
            {
                this.Serializer.SetInt32(this.MessageStart + 840, value);
            }
        }
        public int 截面总高度
        {
            get
            {
                return this.Serializer.ReadInt32(this.MessageStart + 844);
            }
            set
            {
                this.Serializer.SetInt32(this.MessageStart + 844, value);
            }
        }
        public int 翼缘宽度
        {
            get
            {
                return this.Serializer.ReadInt32(this.MessageStart + 848);
            }
            set
            {
                this.Serializer.SetInt32(this.MessageStart + 848, value);
            }
        }
        public int 翼缘厚度
        {
            get
            {
                return this.Serializer.ReadInt32(this.MessageStart + 852);
            }
            set
            {
                this.Serializer.SetInt32(this.MessageStart + 852, value);
            }
        }

        protected override SectionBase SectionBase
        {
            get {
                // A matching entry that is not a SectionType_Steel comes back null from the cast
                // and is handled as if it were absent.
                SectionType_Steel yp = YJKSectionLib.Instance.SectionList.Find(p => p.KeyName == this.SectionName) as SectionType_Steel;
                if (yp == null)
                {
                    // The version string "160" selects GetL形_160, and any other value uses GetL形.
                    switch (this.Version.Ver)
                    {
                        default:
                            // The record's own dimensions become doubles by dividing by 1000.0, so
                            // a 翼缘宽度 of 100 becomes 0.1.
                            yp = SectionLib.GetL形(this.SectionName, "Default", this.HatchWid / 1000, this.沿法向主高度 / 1000, this.翼缘宽度 / 1000.0, this.翼缘厚度 / 1000.0, this.腹板厚度 / 1000.0);
                            break;
                        case "160":
                            yp = SectionLib.GetL形_160(this.SectionName, "Default", this.HatchWid / 1000, this.沿法向主高度 / 1000, this.翼缘宽度 / 1000.0, this.翼缘厚度 / 1000.0, this.腹板厚度 / 1000.0);
                            break;
                    }
                    // A clone is stored with class id 1028 and this wrapper's Id, and the
                    // stored instance is returned.
                    SectionType_Steel p1 = yp.Clone() as SectionType_Steel;
                    p1.SectClassID = 1028;
                    p1.Id = this.Id;
                    YJKSectionLib.Instance.SectionList.Add(p1);
                    yp = p1;
                }
                return yp;
            }
        }

        public L形SectionWrapper(byte[] data, int nStartPos, YJKVersion version)
            : base(data, nStartPos, version)
        {

        }
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            // AppendLine adds a newline after the base text.
            builder.AppendLine(base.ToString());
            return builder.ToString();
        }
    }
}
