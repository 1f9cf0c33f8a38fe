using System;
using System.Windows;

namespace RENLATIA.Rebar.UI.ElemData
{
    /// <summary>
    /// 表示一个人防墙墙板钢筋信息
    /// </summary>
    [Serializable]
    public class BasementWallRebar
    {
        //墙的厚度
        public int Width;

        //墙的基础高度
        public int BottomHeight;

        //外侧纵筋
        public string strOuterRebar;

        //内侧纵筋
        public string strInnerRebar;

        //横向水平筋
        public string strHorRebar;

        //拉钩筋
        public string strLacingWire;

        //加固钢筋
        public string strAttachRebar;

        //墙的顶筋
        public string strTopRebar;

        //墙体类型
        public EnumBasementWallType BsementWallType;

        /// <summary>
        /// The wall type chosen in the window (a letter of BsementWallType); null until the window
        /// is closed with OK.
        /// </summary>
        public string ElemType;

        //布置钢筋
        public bool blnCreateRebar;

        //隐藏钢筋
        public bool blnHideRebar;
    }


    /// <summary>
    /// Vertical and horizontal bar counts and spacings, each direction with an old and a new value.
    /// </summary>
    public class BsementWallRebarInfo
    {
        public int Count_Ver { get; set; }

        public double OldSpace_Ver { get; set; }

        public double NewSpace_Ver { get; set; }

        public double Height { get; set; }

        public double OldSpace_Hor { get; set; }

        public double NewSpace_Hor { get; set; }

        public int Count_Hor { get; set; }

    }
}
