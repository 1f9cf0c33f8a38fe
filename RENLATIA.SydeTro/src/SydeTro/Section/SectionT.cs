/*
 * Declares the serializable T section labelled T形, which inherits all its dimensions and geometry
 * from SectionTBase; its constructor throws ApplicationException.
 */
using System;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// T形截面
    /// </summary>
    [Serializable]
    [SectionType("T形")]
    public class SectionT : SectionTBase
    {
        #region 构造函数
        public SectionT()
        {
            throw new ApplicationException();
        }
        #endregion
    }
}
