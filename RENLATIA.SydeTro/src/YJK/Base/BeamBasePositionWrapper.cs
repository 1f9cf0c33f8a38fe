/*
 * Presents a slice of a byte buffer, starting at a given offset, as one beam foundation position
 * record whose length depends on the file version. The constructor hands the buffer and offset to
 * the ElementWrapper base, records the version and builds a BaseStartPosWrapper over the same
 * buffer, offset and version. Size reports the record length from the stored version, so a record
 * at offset 1000 ends before offset 88320 for YJK188 and before 95764 for any other version.
 */
using System;

namespace RENLATIA.YJK.Base
{
    /// <summary>
    /// Beam foundation position record: section reference, node links, elevation and soil values.
    /// </summary>
    class BeamBasePositionWrapper : ElementWrapper
    {
        /// <summary>
        /// Set once in the constructor and read by Size; it is the only value that chooses between
        /// the two record lengths.
        /// </summary>
        YJKBaseVersion m_version;
        /// <summary>
        /// Start block built over the same array reference and offset as this record, with the same
        /// version passed in.
        /// </summary>
        BaseStartPosWrapper _Start;

        /// <summary>
        /// YJK188 records take 87320 bytes and others 94764; the version has to match the file or
        /// every later offset is wrong.
        /// </summary>
        public override int Size
        {
            get
            {
                // Only an exact YJK188 match takes the shorter layout; every other version value
                // falls through to the longer one, which is 7444 bytes larger.
                if (m_version == YJKBaseVersion.YJK188)
                {
                    return 87320;
                }
                else
                {
                    return 94764;
                }
            }
        }
        #region 属性
        public int Num
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        public int MessageStart
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        public int U1
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        public int U2
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        public int U3
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        public int SectionNum
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        public int SectionId
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        public int  U4
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        public double U5
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        /// <summary>
        /// The next and last links at each end connect this record to neighbouring members at the
        /// start and end nodes.
        /// </summary>
        public int StartNodeNext
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        public int StartNodeLast
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        public int EndNodeNext
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        public int EndNodeLast
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        public int 偏轴距
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        public double BottomElevation
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        public int ElevationSign
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        /// <summary>
        /// Foundation soil bearing value, with its width and depth correction factors, backfill
        /// thickness and embedment depth below.
        /// </summary>
        public double 地基承载力特征值
        {
           get
            {
                throw new System.ApplicationException();
            }
        }
        public double 宽度修正系数
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        public double 深度修正系数
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        public double 覆土厚度
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        public double 基础埋置深度
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        #endregion

        /// <summary>
        /// The same data array and nStartPos go to both the base class and the start block, so both
        /// read from one buffer at one offset.
        /// </summary>
        public BeamBasePositionWrapper(byte[] data, int nStartPos, YJKBaseVersion version)
            : base(data, nStartPos)
        {
            // The version is stored first because Size reads it.
            m_version = version;
            _Start = new BaseStartPosWrapper(data, nStartPos, version);
            throw new System.ApplicationException();
        }
        public override string ToString()
        {
            throw new System.ApplicationException();
        }
    }
}
