/*
 * Gives read-write access to the dimensions of a variable-depth H section stored in
 * DataProvider.SectionHBGInfo, and maps the wrapper to the ModelSection.H型变截钢 section type. Every
 * setter writes straight back into the matching SectionHBGInfo field. ToString adds the dimensions
 * after the base section text.
 */
using System;
using System.Text;

namespace RENLATIA.YJK
{
	class H型变截面SectionWrapper : SectionWrapper
	{
	    /// <summary>
	    /// The fields pair off in descending order: nB7/nB6 are lower/upper flange width, nH7/nH6
	    /// lower/upper end height, and nT4/nT3/nT2 web, lower and upper flange thickness.
	    /// </summary>
	    public int 下翼缘宽
	    {
	        get
	        {
	            return DataProvider.SectionHBGInfo.nB7;
	        }
	        set
	        {
	            DataProvider.SectionHBGInfo.nB7 = value;
	        }
	    }

	    public int 上翼缘宽
	    {
	        get
	        {
	            return DataProvider.SectionHBGInfo.nB6;
	        }
	        set
	        {
	            DataProvider.SectionHBGInfo.nB6 = value;
	        }
	    }

	    public int 截面下端高度
	    {
	        get
	        {
	            return DataProvider.SectionHBGInfo.nH7;
	        }
	        set
	        {
	            DataProvider.SectionHBGInfo.nH7 = value;
	        }
	    }

	    public int 截面上端高度
	    {
	        get
	        {
	            return DataProvider.SectionHBGInfo.nH6;
	        }
	        set
	        {
	            DataProvider.SectionHBGInfo.nH6 = value;
	        }
	    }

	    public int 腹板厚度
	    {
	        get
	        {
	            return DataProvider.SectionHBGInfo.nT4;
	        }
	        set
	        {
	            DataProvider.SectionHBGInfo.nT4 = value;
	        }
	    }

	    public int 下翼缘厚度
	    {
	        get
	        {
	            return DataProvider.SectionHBGInfo.nT3;
	        }
	        set
	        {
	            DataProvider.SectionHBGInfo.nT3 = value;
	        }
	    }

	    public int 上翼缘厚度
	    {
	        get
	        {
	            return DataProvider.SectionHBGInfo.nT2;
	        }
	        set
	        {
	            DataProvider.SectionHBGInfo.nT2 = value;
	        }
	    }

	    /// <summary>
	    /// Ties this wrapper to the shared variable H steel section definition in
	    /// SectionManager.ModelSection.
	    /// </summary>
	    protected override SydeTro.Section.SectionBase SectionBase => SydeTro.SectionMaterial.SectionManager.ModelSection.H型变截钢;

	    public H型变截面SectionWrapper(byte[] data, int nStartPos, YJKVersion version)
			: base(data, nStartPos, version)
		{

		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			// The base section text comes first; the seven dimensions are printed only for
			// VERSION_570 or later.
			sb.AppendLine(base.ToString());
			if (Version >= YJKVersion.VERSION_570)
			{
                sb.AppendLine(string.Format("下翼缘宽:{0}", 下翼缘宽));
                sb.AppendLine(string.Format("上翼缘宽:{0}", 上翼缘宽));
                sb.AppendLine(string.Format("截面下端高度:{0}", 截面下端高度));
                sb.AppendLine(string.Format("截面上端高度:{0}", 截面上端高度));
                sb.AppendLine(string.Format("腹板厚度:{0}", 腹板厚度));
                sb.AppendLine(string.Format("下翼缘厚度:{0}", 下翼缘厚度));
                sb.AppendLine(string.Format("上翼缘厚度:{0}", 上翼缘厚度));
			}
			return sb.ToString();
		}
	}
}
