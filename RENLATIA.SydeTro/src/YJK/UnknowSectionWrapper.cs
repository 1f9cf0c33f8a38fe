/*
 * A SectionWrapper subclass whose constructor sets only the shared buffer reference and the
 * version. All reading is inherited from SectionWrapper.
 */
using System;

namespace RENLATIA.YJK
{
    /// <summary>
    /// 这种类型的断面没有引用
    /// </summary>
    class UnknowSectionWrapper : SectionWrapper
    {
        public UnknowSectionWrapper(byte[] data, int nStartPos, YJKVersion version)
        {
            this._buf = data;
            this.Version = version;
        }
    }
}
