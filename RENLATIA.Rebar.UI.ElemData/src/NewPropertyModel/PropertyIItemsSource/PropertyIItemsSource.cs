/*
 * Supplies fixed choice lists for Xceed PropertyGrid dropdowns. Each class implements
 * IItemsSource, and the grid calls GetValues to fill a property's list when an ItemsSource
 * attribute names that class. Each call builds a new ItemCollection from constants, so nothing is
 * shared between calls. In Add, the first argument is the value written to the property and the
 * second is what the list displays. Most lists here use the same text for both.
 */
using System;
using Autodesk.Revit.DB;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace RENLATIA.Rebar.UI.ElemData.NewPropertyModel.PropertyIItemsSource
{
    /// <summary>
    /// 典型坑的单侧锁固长度
    /// </summary>
    public class TxjckddysdzsslgjcdwItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            {
                // The inner braces only open a plain block scope and do not change behaviour.
                ItemCollection icon = new ItemCollection();
                icon.Add("max(500,15d)", "max(500,15d)");
                icon.Add("max(600,15d)", "max(600,15d)");
                icon.Add("max(700,15d)", "max(700,15d)");
                icon.Add("max(800,15d)", "max(800,15d)");
                return icon;
            }
        }
    }

    /// <summary>
    /// 刚性梯板上部纵筋距支座边的距离
    /// </summary>
    public class XtlbtxjcxjsslgjdbzfwItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            {
                ItemCollection icon = new ItemCollection();
                // Here the value and the displayed text differ: picking the entry shown as
                // max(板厚-排布钢筋保护层厚度,20) writes the shorter max(h-23,20) into the property.
                icon.Add("max(h-23,20)", "max(板厚-排布钢筋保护层厚度,20)");
                return icon;
            }
        }
    }

    /// <summary>
    /// 典型坑的外伸部位弯折距离
    /// </summary>
    public class TxjcwjjbbdbgzItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            {
                ItemCollection icon = new ItemCollection();
                icon.Add("max(650-c,150)", "max(650-c,150)");
                icon.Add("max(850-c,150)", "max(850-c,150)");

                return icon;
            }
        }
    }

    /// <summary>
    /// 典型地沟盖板的单侧锁固长度
    /// </summary>
    public class DxjckddysdzsslgjcdwItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            {
                ItemCollection icon = new ItemCollection();
                // As above, the grid shows the long form but stores max(h-23-dj,300).
                icon.Add("max(h-23-dj,300)", "max(板厚-保护层厚度-上部纵筋直径,300)");
                return icon;
            }
        }
    }

    /// <summary>
    /// 筏板边支座顶部筋距板边的距离
    /// </summary>
    public class KfbzjbzcdwzItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            {
                ItemCollection icon = new ItemCollection();
                // The first option is text and the rest are the numbers 10 to 100 in steps of 10,
                // all stored as strings. Code that reads the property must handle 伸到尽端 as well as
                // numeric text.
                icon.Add("伸到尽端", "伸到尽端");
                icon.Add("10", "10");
                icon.Add("20", "20");
                icon.Add("30", "30");
                icon.Add("40", "40");
                icon.Add("50", "50");
                icon.Add("60", "60");
                icon.Add("70", "70");
                icon.Add("80", "80");
                icon.Add("90", "90");
                icon.Add("100", "100");


                return icon;
            }
        }
    }

    /// <summary>
    /// 自定义下沉集水坑的底筋
    /// </summary>
    public class ZdyxgujdjcdItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            {
                ItemCollection icon = new ItemCollection();
                // This is one item, not two: the comma is part of a single value, so choosing it
                // stores the whole string 30h-40,0.15l1-60.
                icon.Add("30h-40,0.15l1-60", "30h-40,0.15l1-60");
                return icon;
            }
        }
    }

    public class ZhouYaBi : IItemsSource
    {
        public ItemCollection GetValues()
        {
            {
                ItemCollection icon = new ItemCollection();
                icon.Add("L1/3", "L1/3");
                icon.Add("不满跨", "不满跨");

                return icon;
            }
        }
    }

    public class LajPositionItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            {
                ItemCollection icon = new ItemCollection();
                // The order of the Add calls is the order of the list, so 自动 is the first entry
                // the dropdown offers.
                icon.Add("自动", "自动");
                icon.Add("上侧", "上侧");

                icon.Add("下侧", "下侧");

                return icon;
            }
        }
    }

    ///<summary>
    /// 箍筋类型
    ///</summary>
    public class BeamStirrupStyleItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            {
                ItemCollection icon = new ItemCollection();
                var path = @"StirrupBeam.png";
                // The image is loaded from a relative URI, so where StirrupBeam.png is found
                // depends on how WPF resolves relative paths at run time. The stored values are
                // the ints 1 and 2, and each is shown as its image.
                System.Windows.Media.Imaging.BitmapImage iamgefolder = new System.Windows.Media.Imaging.BitmapImage(new Uri(path, UriKind.Relative));
                icon.Add(1, iamgefolder);
                var path1 = @"StirrupBeam1.png";
                System.Windows.Media.Imaging.BitmapImage iamgefolder1 = new System.Windows.Media.Imaging.BitmapImage(new Uri(path1, UriKind.Relative));
                icon.Add(2, iamgefolder1);
                return icon;
            }
        }
    }
    ///<summary>
    /// 支撑方式
    ///</summary>
    public class BeamSupportSettingItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            {
                ItemCollection icon = new ItemCollection();
                var path = @"StirrupBeam.png";
                System.Windows.Media.Imaging.BitmapImage iamgefolder = new System.Windows.Media.Imaging.BitmapImage(new Uri(path, UriKind.Relative));
                // This uses the same two image files as BeamStirrupStyleItemsSource, but the
                // stored values are the strings 水平伸入梁内 and 垂直伸入梁内 instead of ints.
                icon.Add("水平伸入梁内", iamgefolder);
                var path1 = @"StirrupBeam1.png";
                System.Windows.Media.Imaging.BitmapImage iamgefolder1 = new System.Windows.Media.Imaging.BitmapImage(new Uri(path1, UriKind.Relative));
                icon.Add("垂直伸入梁内", iamgefolder1);
                return icon;
            }
        }
    }
    ///<summary>
    /// 箍筋
    ///</summary>
    public class BeamStirrupItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            {
                ItemCollection icon = new ItemCollection();
                icon.Add("采用贯通筋", "采用贯通筋");
                icon.Add("增加一个封闭箍筋", "增加一个封闭箍筋");
                return icon;
            }
        }
    }
    /// <summary>
    /// 屋顶挑梁的腰筋位置
    /// </summary>
    public class LajWgPositionItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            {
                ItemCollection icon = new ItemCollection();
                icon.Add("梁上/下侧", "梁上/下侧");
                icon.Add("梁两侧", "梁两侧");
                return icon;
            }
        }
    }
}
