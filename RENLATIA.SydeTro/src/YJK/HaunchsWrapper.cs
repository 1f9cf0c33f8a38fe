/*
 * Holds a list of HaunchWrapper elements read from a byte buffer. The base ElementsWrapper drives
 * element creation through Create, and this class adds the total byte size and a text dump of the
 * elements.
 */
using System;
using System.Text;

namespace RENLATIA.YJK
{
	class HaunchsWrapper : ElementsWrapper<HaunchWrapper>
	{
		public override int Count { get; set; }
		/// <summary>
		/// Each element adds its own Size plus 28 bytes, and the list adds 4 more overall; two
		/// elements of Size 40 give 68 + 68 + 4 = 140.
		/// </summary>
		public override int Size
		{
			get
			{
				int nSize = 0;
				for (int i = 0; i < Elements.Count; i++)
				{
					nSize += Elements[i].Size + 28;
				}
				return nSize + 4;
			}
		}
		public HaunchsWrapper(byte[] data, int nStartPos, int nCount)
			: base (data, nStartPos, nCount)
		{

		}

        public HaunchsWrapper()
        {
        }

        /// <summary>
        /// Both overrides only defer to the base behaviour unchanged.
        /// </summary>
        protected override void CreateElements(int nPos, int nCount)
		{
			base.CreateElements(nPos, nCount);
		}

		protected override int GetCountOffset()
		{
			return base.GetCountOffset();
		}

		protected override HaunchWrapper Create(byte[] data, int nStartPos, int nIndex, int nCount)
		{
			return new HaunchWrapper(data, nStartPos, nIndex, nCount);
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			// The shared StringInfo text comes first, then the element count and each element's
			// dump in list order.
			sb.Append(DataProvider.StringInfo);
			sb.AppendLine(string.Format("加腋与截面数:{0}", Elements.Count));
			for (int i = 0; i < Elements.Count; i++)
			{
				sb.AppendLine(string.Format("加腋与截面{0}:", i));
				sb.AppendLine(Elements[i].ToString());
			}
			return sb.ToString();
		}
	}
}
