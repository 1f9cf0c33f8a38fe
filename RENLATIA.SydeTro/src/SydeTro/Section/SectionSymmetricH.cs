/*
 * Declares the serializable welded symmetric H section labelled 焊接H; it takes its dimensions from
 * SectionIhBase and overrides only the specification text, and both that override and the
 * constructor throw ApplicationException.
 */
using System;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 焊接对称H型截面
    /// </summary>
    [Serializable]
    [SectionType("焊接H")]
    public class SectionSymmetricH : SectionIhBase
    {
        public override string Specification
        {
            get { throw new ApplicationException(); }
        }

        public SectionSymmetricH()
        {
            throw new ApplicationException();
        }
    }
}
