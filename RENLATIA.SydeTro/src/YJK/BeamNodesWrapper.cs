/*
 * Builds the beam node list by running BeamFactory over the raw bytes and adopting the factory's
 * collection and lookup tables.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;

namespace RENLATIA.YJK
{
    /// <summary>
    /// BeamNode节点列表包装类
    /// </summary>
    internal class BeamNodesWrapper : ElementsWrapper<BeamNodeWrapper>
    {
        #region 属性

        public override int Size
        {
            get
            {
                return 112;
            }
        }
        #endregion

        protected override void CreateElements(int nPos, int nCount)
        {
            // 初始化工厂
            BeamFactory beamfactory = new BeamFactory();
            beamfactory.Initialize(m_data, nPos, nCount);

            // 开始转换节点
            nPos = beamfactory.Create(m_ymodel.Document);
            // The factory's collection, dictionary and both lookup lists replace this wrapper's
            // own, so they are filled only after Create has run.
            Collection = beamfactory.Collection;
            Dictionary = beamfactory.Dictionary;
            TypeIDDictionaryList = beamfactory.TypeIDDictionaryList;
            NameIDDictionaryList = beamfactory.NameIDDictionaryList;
        }

        protected override BeamNodeWrapper Create(byte[] data, int nStartPos, int nIndex, int nCount)
        {
            // Decodes one BeamNodeWrapper at nStartPos; nCount is not used.
            return new BeamNodeWrapper(data, nStartPos, nIndex);
        }
    }
}
