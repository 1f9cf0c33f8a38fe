/*
 * Holds the ColumnSecRebarWrapper records laid out back to back in one buffer. CreateElements
 * builds them in sequence: it moves the read position forward by each record's Size and adds those
 * sizes to _Size. ToString writes only records whose Id is not -1, sorted by Id from lowest to
 * highest.
 */
using System;
using System.IO;
using System.Linq;
using PvLogiciels.dotNetProtector.Runtime;

namespace RENLATIA.YJK.Base
{
    /// <summary>
    /// 梁，混凝土梁，上部和下部非单筋表，梁支座箍筋计算结果，
    /// 注明：上部和下部非单筋表通过索引取出ColumnEndRebarWrapper.SecRebarIndex
    /// 梁支座箍筋计算结果通过ColumnEndRebarWrapper.SuppoetIndex索引取出
    ///</summary>
    internal class ColumnSecRebarsWrapper : ElementsWrapper<ColumnSecRebarWrapper>
    {
        public override int Count
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return base.Count;
            }
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            set
            {
                base.Count = value;
            }
        }

        public override int Size
        {
            [SecurityCriticalAttributePlusInlinePreventionAspect()]
            get
            {
                return this._Size;
            }
        }

        [SecurityCriticalAttributePlusInlinePreventionAspect()]
        protected override void CreateElements( int nPos, int nCount )
        {
            for ( int nIndex = 0; nIndex < nCount; nIndex++ )
            {
                // Each record is 28 bytes, so three records starting at position 100 begin at 100,
                // 128 and 156, and they add 84 to _Size.
                ColumnSecRebarWrapper temp = this.Create( this._Data, nPos, nIndex, this.Count );
                this._List[nIndex] = temp;
                nPos += temp.Size;
                this._Size += temp.Size;
            }
        }

        [SecurityCriticalAttributePlusInlinePreventionAspect()]
        protected override int GetCountOffset()
        {
            return 16;
        }

        [SecurityCriticalAttributePlusInlinePreventionAspect()]
        protected override ColumnSecRebarWrapper Create( byte[] data, int nStartPos, int nIndex, int nCount )
        {
            // nCount is not passed on; a record needs only its start position and its index.
            return new ColumnSecRebarWrapper( data, nStartPos, nIndex );
        }

        [SecurityCriticalAttributePlusInlinePreventionAspect()]
        public override string ToString()
        {
            // Records with Id -1 are skipped; for example, Ids 5, -1, 2 come out as 2 and then 5.
            var list = from c in this._List where c.Id != -1 orderby c.Id ascending select c;
            return ToString( list.ToList() );
        }
    }
}
