/*
 * Holds a run of ColumnChildWrapper records stored back to back in one buffer. CreateElements
 * builds each record at the running position, moves forward by that record's Size and adds the
 * same amount to _Size. ToString writes only records with an Id other than -1, sorted by Id from
 * lowest to highest.
 */
using System;
using System.IO;
using System.Linq;
using PvLogiciels.dotNetProtector.Runtime;

namespace RENLATIA.YJK.Base
{
    /// <summary>
    /// 梁，抽屉，混凝土构件详细计算结果
    /// </summary>
    internal class ColumnChildsWrapper : ElementsWrapper<ColumnChildWrapper>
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
                // Each record is 48 bytes, so three records that begin at position 100 are read at
                // 100, 148 and 196, and _Size grows by 144.
                ColumnChildWrapper temp = this.Create( this._Data, nPos, nIndex, this.Count );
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
        protected override ColumnChildWrapper Create( byte[] data, int nStartPos, int nIndex, int nCount )
        {
            // The nCount argument is not passed on, because a record needs only its start position
            // and its index.
            return new ColumnChildWrapper( data, nStartPos, nIndex );
        }


        [SecurityCriticalAttributePlusInlinePreventionAspect()]
        public override string ToString()
        {
            // Records whose Id is -1 are dropped; for example, Ids 3, -1, 1 are written as 1 and
            // then 3.
            var list = from c in this._List where c.Id != -1 orderby c.Id ascending select c;
            return ToString( list.ToList() );
        }
    }
}
