using System.Collections.Generic;
using System.Text;

namespace RENLATIA.YJK
{
	/// <summary>
	/// Wraps one haunch and section-name record, indexed inside a shared collection.
	/// </summary>
	class HaunchWrapper : RefElementWrapper
	{
		public override int Size => DataProvider.HaunchInfo.Size;

		/// <summary>
		/// 加腋信息
		/// {nCHaunch, nSy, nCZhuan, nPw, Cang};
		/// 构件截面加腋信息数组
		/// </summary>
		public int 加腋 => DataProvider.HaunchInfo.nHaunch;
		/// <summary>
		/// 构件截面名称个数，0表示无名称
		/// </summary>
		public int NameCount => DataProvider.HaunchInfo.nNameCount;
		/// <summary>
		/// 构件名称是否是黑名单标记，若是1就说明是黑名单
		/// </summary>
		public int NameBlackCount => DataProvider.HaunchInfo.nHmdc;
		public string Name => DataProvider.HaunchInfo.strName;
		public int U1 => DataProvider.HaunchInfo.nu1;
		/// <summary>
		/// 加腋信息个数：
		///		ntmp==2,梁-->{nPw,nEX}
		///		ntmp==4,柱-->{nPosX, nPosZ, nPw, nEX}
		///		ntmp==1,墙-->{nWrr}
		///		ntmp==3,斜杆-->{nEX, nEY}
		/// </summary>
		public int Messcount => DataProvider.HaunchInfo.nMesscount;
		/// <summary>
		/// Haunch values; the number of entries depends on the member type given in Messcount.
		/// </summary>
		public List<double> 加腋信息 { get; set; }

		public HaunchWrapper(byte[] data, int nStartPos, int nIndex, int nCount)
			: base(data, nStartPos, nIndex, nCount)
		{

		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine(base.ToString());
			return sb.ToString();
		}
	}
}
