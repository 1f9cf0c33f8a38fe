/*
 * Reads a beam section definition from a byte buffer at a start position, with a block size that
 * depends on the YJKBaseVersion. The constructor records the version and then builds a
 * BaseStartPosWrapper over the same buffer and position, so the leading start block and this
 * definition share one origin. Section exposes the geometry as a SectionBase, alongside integer
 * dimensions such as rib width, beam height and flange sizes. SectionSign is not stored but
 * derived from that section's Id.
 */
using RENLATIA.SydeTro.Section;

namespace RENLATIA.YJK.Base
{
    class BeamBaseDefineWrapper : ElementWrapper
    {
        YJKBaseVersion m_version;
        BaseStartPosWrapper _Start;

        /// <summary>
        /// Total byte length: 283744 for YJK188 and 369048 for any other version; both sizes are
        /// far larger than the BaseStartPosWrapper block at the same offset.
        /// </summary>
        public override int Size
        {
            get
            {
                if (m_version == YJKBaseVersion.YJK188)
                {
                    return 283744;
                }
                else
                {
                    return 369048;
                }
            }
        }
        /// <summary>
        /// 标志
        /// </summary>
        public int Num
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        /// <summary>
        /// 数据块标志
        /// </summary>
        public int SectionNum
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        /// <summary>
        /// 数据块标志
        /// </summary>
        public int SectionNum2
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        /// <summary>
        /// 梁肋宽
        /// </summary>
        public int 梁肋宽
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        /// <summary>
        /// 梁高
        /// </summary>
        public int 梁高
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        /// <summary>
        /// 翼缘宽
        /// </summary>
        public int 翼缘宽
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        /// <summary>
        /// 翼缘根部高
        /// </summary>
        public int 翼缘根部高
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        /// <summary>
        /// 翼缘端高
        /// </summary>
        public int 翼缘端高
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        /// <summary>
        /// 翼缘偏心
        /// </summary>
        public int 翼缘偏心
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        /// <summary>
        /// Computed on every read through the Section getter, so it costs what that getter costs
        /// and throws NullReferenceException if Section returns null.
        /// </summary>
        public int SectionSign => Section.Id;

        public SectionBase Section
        {
            get
            {
                throw new System.ApplicationException();
            }
        }

        public BeamBaseDefineWrapper(byte[] data, int nStartPos, YJKBaseVersion version)
            : base(data, nStartPos)
        {
            // Must be set before anything reads Size, because Size branches on m_version.
            m_version = version;
            // The start block gets the same buffer, offset and version, so both wrappers agree on
            // which layout applies.
            _Start = new BaseStartPosWrapper(data, nStartPos, version);
            throw new System.ApplicationException();
        }
        public override string ToString()
        {
            throw new System.ApplicationException();
        }

    }
}
