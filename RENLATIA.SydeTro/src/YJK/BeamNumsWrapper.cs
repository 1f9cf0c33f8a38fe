/*
 * Decodes beam number records through BeamNumFactory and keeps a layer-to-ID map for a single
 * floor.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;

namespace RENLATIA.YJK
{
    /// <summary>
    /// 梁号包装类
    /// </summary>
    internal class BeamNumsWrapper : ElementsWrapper<BeamNumWrapper>
    {
        #region 属性

        public override int Size
        {
            get
            {
                return 80;
            }
        }

        #endregion 属性
        protected override void CreateElements(int nPos, int nCount)
        {
            // 梁所有值
             Dictionary = new Dictionary<int, int>();
             // -10000 means no floor is chosen yet; the first row's FloorNumber then becomes the
             // only floor kept.
             int FloorNumber = -10000;
            // 初始化工厂
            BeamNumFactory BeamnumFactory = new BeamNumFactory();
            BeamnumFactory.Initialize(m_data, nPos, nCount);

            // 开始转换节点
            nPos = BeamnumFactory.Create(m_ymodel.Document);
            foreach (var row in BeamnumFactory.BeamNumbers)
            {
                if (FloorNumber == -10000)
                {
                    FloorNumber = row.BeamNumWrapper.FloorNumber;
                }
                // Rows from other floors are skipped; e.g. rows on floors 3, 3, 4 keep just the
                // two floor-3 rows. A repeated LayerNumber within that floor makes Dictionary.Add
                // throw.
                if (FloorNumber == row.BeamNumWrapper.FloorNumber)
                {
                    Dictionary.Add(row.BeamNumWrapper.LayerNumber, row.BeamNumWrapper.ID);
                }

            }

        }

        protected override BeamNumWrapper Create(byte[] data, int nStartPos, int nIndex, int nCount)
        {
            return new BeamNumWrapper(data, nStartPos, nIndex);
        }
    }
}
