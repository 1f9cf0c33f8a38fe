/*
 * Plain data carriers for the rebar modules: a rebar spec with diameter, spacing and count, an
 * attribute that maps a property to a DataTable column name, display group and order, and a wall
 * record whose design values and load-combination segments flatten into one text line.
 * ConvertModel.ConvertToList reads XcDisplayName.DisplayName to find the column each property is
 * filled from, so renaming a DisplayName changes which column that property reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RENLATIA.Common.Revit;

namespace RENLATIA.Rebar.UI.ElemData
{
    public class RebarDataModel
    {
        #region 公共变量

        /// <summary>
        /// 直径
        /// </summary>
        public int m_Diameter { set; get; }

        /// <summary>
        /// 钢筋型号
        /// </summary>
        public string m_strRebarType { set; get; }

        /// <summary>
        /// 间距
        /// </summary>
        public int m_Space { set; get; }

        /// <summary>
        /// 间距
        /// </summary>
        public int m_Space2 { set; get; }

        /// <summary>
        /// 根数
        /// </summary>
        public int m_BarCount { set; get; }

        #endregion

       
    }


    //非Override特性，用于自动义DataTable的列名
    public class XcDisplayName : Attribute
    {
        public string DisplayName { get; set; }

        public string GroupName { get; set; }
        public bool IsShow { get; set; }

        /// <summary>
        /// 在表中的显示顺序(移动控制)
        /// </summary>
        public long Order { get; set; }

        //用于区分对齐方式这个特殊列
        public int OtherFlag { get; set; }

        //传入一个字符串，用于自定义DataTable的列头
        public XcDisplayName(string strName, string groupName = "0", long order = 0, bool isShow = true, int Other = 0)

        {
            // Only strName is required; the defaults give group "0", order 0, shown, and flag 0,
            // so [XcDisplayName("长度")] yields exactly those values.
            DisplayName = strName;
            GroupName = groupName;
            Order = order;
            IsShow = isShow;
            OtherFlag = Other;
        }
    }

    public class YJKWallInfo
    {
        public string Name { get; set; }
        public double Uc { get; set; }

        public XcPoint LoactionXY { get; set; }

        public List<LCB> m_lstLCB { get; set; }

        public double Area_s { get; set; }

        public double As_cal { get; set; }

        public double As { get; set; }

        public double Rsv { get; set; }
        public double Dia { get; set; }
        public double S { get; set; }

        public string DiaS { get; set; }


        /// <summary>
        /// Builds one semicolon-separated line: the name, then each value prefixed by its label,
        /// then LCB1 and LCE1 for each LCB, then DiaS and the location. For example, Name "W1" and
        /// Uc 0.5 start the line as "W1;Uc,0.5;". Only Uc has a comma after its label; the other
        /// labels run straight into their values, as in "As12;".
        /// </summary>
        public override string ToString()
        {
            StringBuilder value = new StringBuilder();
            value.Append(Name + ";");

            value.Append("Uc," + Uc + ";");
            value.Append("Area_s" + Area_s + ";");
            value.Append("As_cal" + As_cal + ";");
            value.Append("As" + As + ";");
            value.Append("Rsv" + Rsv + ";");
            value.Append("Dia" + Dia + ";");

            foreach (LCB lcb in m_lstLCB)
            {
                value.Append("==lcb1" + lcb.LCB1 + ";");
                value.Append("==lcbE" + lcb.LCE1 + ";");
            }
            value.Append("," + DiaS + ";");

             

            value.Append("LocationXY" + LoactionXY.ToString() + ";");


            return value.ToString();
        }

    }

    public class LCB
    {
        public double LCB1 { get; set; }

        public XcPoint pointStart { get; set; }
        public XcPoint pointEnd { get; set; }
        public double LCE1 { get; set; }
    }

    public struct XcPoint
    {
        public double X;
        public double Y;

        /// <summary>
        /// Writes X 1, Y 2 as "X:1,Y2"; a default XcPoint gives "X:0,Y0".
        /// </summary>
        public override string ToString()
        {
            return "X:" + X + ",Y" + Y;
        }

    }
}
