/*
 * Treats a block of a byte buffer, starting at a given position, as an ElementWrapper whose layout
 * depends on a YJKBaseVersion. The version held in m_BaseVersion decides both Size and Count:
 * YJK188 gives the smaller block, and any other version gives the larger one. The class also
 * carries a list of further elements in _mAddElements and exposes read-only header values,
 * including a floor-bottom elevation. BeamBaseDefineWrapper builds one of these over its own
 * buffer and start position.
 */
using System.Collections.Generic;

namespace RENLATIA.YJK.Base
{
    class BaseStartPosWrapper : ElementWrapper
    {
        public YJKBaseVersion m_BaseVersion;
        /// <summary>
        /// Plain public field with no initializer, so it stays null until something assigns it.
        /// </summary>
        public List<ElementWrapper>  _mAddElements;

        /// <summary>
        /// Byte length of the block: 54704 for YJK188 and 55140 for any other version, a gap of 436
        /// bytes.
        /// </summary>
        public override int Size
        {
            get
            {
                if (m_BaseVersion == YJKBaseVersion.YJK188)
                {
                    return 54704;
                }
                else
                {
                    return 55140;
                }
            }
        }
        #region 属性
        public int Sign
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        public int SignSize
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
        public int EleSignSize
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        public double 层底标高
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
       
        #endregion
        /// <summary>
        /// Entry count: 4060 for YJK188 and 4068 otherwise, so the larger block holds 8 more
        /// entries.
        /// </summary>
        public int Count
        {
            get
            {
                if (m_BaseVersion == YJKBaseVersion.YJK188)
                {
                    return 4060;
                }
                else
                {
                    return 4068;
                }
            }
        }

        public BaseStartPosWrapper(byte[] data, int nStartPos, YJKBaseVersion version)
            : base(data, nStartPos)
        {
            throw new System.ApplicationException();
        }

        private void Load()
        {
            throw new System.ApplicationException();
        }
    }
}
