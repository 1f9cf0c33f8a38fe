/*
 * Collection wrapper for WallNumWrapper records. Its Size is the sum of each element's own Size,
 * and Create builds one WallNumWrapper from the buffer, start position, index and count it is
 * given.
 */
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using System.Data.SQLite;
using RENLATIA.YJK;
using System.Xml.Serialization;
using System.Drawing;
using RENLATIA.XcCore;
using RENLATIA.SydeTro;
namespace RENLATIA.YJK
{
    class WallNumsWrapper : ElementsWrapper<WallNumWrapper>
    {
        public override int Size
        {
            get
            {

                // An empty collection has Size 0.
                return _elements.Sum(p => p.Size);
            }
        }

        #region 创建
        /// <summary>
        /// Create
        /// </summary>
        /// <param name="nPos"></param>
        /// <param name="nCount"></param>
        protected override void CreateElements(int nPos, int nCount)
        {


        }
        #endregion

        #region Creator Implement

        protected override WallNumWrapper Create(byte[] data, int nStartPos, int nIndex, int nCount)
        {
            return new WallNumWrapper(data, nStartPos, nIndex, nCount);
        }

        #endregion
    }
}
