/*
 * A list of SettingWrapper elements whose size grows by 10 per element.
 */
using System;

namespace RENLATIA.YJK
{
    class SettingsWrapper : ElementsWrapper<SettingWrapper>
    {
        /// <summary>
        /// For example, 3 settings give 2 + 3 × 10 = 32.
        /// </summary>
        public override int Size => 2 + m_Elements.Count * 10;
        public override int Count => m_Elements.Count;
        protected override void CreateElements(int nPos, int nCount)
        {
            // For example, with a Data length of 100, nPos 95 and nCount 10 give 105, which is
            // over the limit and throws.
            if (nPos + nCount > Data.Length)
                throw new ApplicationException($"字节数组定义超过限定范围:{GetType().FullName}");
            
        }
        protected override SettingWrapper Create(byte[] data, int nStartPos, int nIndex, int nCount)
        {
            return new SettingWrapper(data, nStartPos, nIndex, nCount);
        }
    }
}
