/*
 * Prepares column reinforcement details for drawing and editing. ConvertToDictionary1 and
 * ConvertToDictionary flatten an XcColumnDetail into named point lists (Jj, BMZj, HMZj, LJ, BLeft,
 * BRight, HLeft, HRight); the second one also weaves middle bars into the corner ring and keeps
 * only count markers for the other groups. ConvertToColDetail rebuilds a detail from such a
 * dictionary with fixed grade and diameters. The two ConvertRealLocation overloads rescale every
 * bar location in place into a target rectangle: one is derived from the column size and cover,
 * the other from a face's triangulated extent. The text methods join the groups' GetRebarInfo
 * strings with commas.
 */
using Autodesk.Revit.DB;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using RENLATIA.Common.Model;
using RENLATIA.Common.RevitEx;
using RENLATIA.Common.Revit;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Common;

namespace RENLATIA.Rebar.UI.Utils
{
    /// <summary>
    /// 配筋详图的预处理
    /// </summary>
    public class GroupDetailConvert
    {
        /// <summary>
        /// 转换时点的从Z坐标开始数起，并逆时针转向，进行排序保存，
        /// 大的角筋为X,Y最大的点
        /// </summary>
        /// <param name="p_Detail"></param>
        /// <returns></returns>
        public Dictionary<string, List<XYZ>> ConvertToDictionary1(XcColumnDetail p_Detail)
        {
            // Jj is always added. Every other key appears only when its group has bars, so readers
            // must test for them, as ConvertToColDetail does.
            Dictionary<string, List<XYZ>> _dic = new Dictionary<string, List<XYZ>>();
            //转换角筋
            List<XYZ> _jjPts=new List<XYZ>();
            foreach(XcLongBarInfo _item in p_Detail.JJ.LongBarInfos)
            {
                _jjPts.Add(_item.Location.Convert());
            }
            // Only the corner bars are reordered, through GetCounterClockwise and ResortXYZ; the
            // other groups keep their input order.
            _jjPts = _jjPts.GetCounterClockwise().ResortXYZ();

           
            //已经经过排序，逆时针方向
            _dic.Add("Jj", _jjPts);

            //转换B边中间筋
            if (p_Detail.BMJ.LongBarInfos.Count > 0)
            {
                List<XYZ> _zjPts = new List<XYZ>();
                foreach (var _item in p_Detail.BMJ.LongBarInfos)
                {
                    _zjPts.Add(_item.Location.Convert());
                }
                _dic.Add("BMZj", _zjPts);
            }
            //转换H边中间筋
            if (p_Detail.HMJ.LongBarInfos.Count > 0)
            {
                List<XYZ> _zjPts = new List<XYZ>();
                foreach (var _item in p_Detail.HMJ.LongBarInfos)
                {
                    _zjPts.Add(_item.Location.Convert());
                }
                _dic.Add("HMZj", _zjPts);
            }
            //转换拉筋
            if (p_Detail.LJ.LongBarInfos.Count > 0)
            {
                List<XYZ> _zjPts = new List<XYZ>();
                foreach (var _item in p_Detail.LJ.LongBarInfos)
                {
                    _zjPts.Add(_item.Location.Convert());
                }
                _dic.Add("LJ", _zjPts);
            }


            //转换B边纵筋
            if (p_Detail.BLeft.LongBarInfos.Count > 0)
            {
                List<XYZ> _bleftPts = new List<XYZ>();
                foreach (var _item in p_Detail.BLeft.LongBarInfos)
                {
                    _bleftPts.Add(_item.Location.Convert());
                }
                _dic.Add("BLeft", _bleftPts);
            }

            if (p_Detail.BRight.LongBarInfos.Count > 0)
            {
                List<XYZ> _brightPts = new List<XYZ>();
                foreach (var _item in p_Detail.BRight.LongBarInfos)
                {
                    _brightPts.Add(_item.Location.Convert());
                }
                _dic.Add("BRight", _brightPts);
            }

            //转换H边纵筋
            if (p_Detail.HLeft.LongBarInfos.Count > 0)
            {
                List<XYZ> _hleftPts = new List<XYZ>();
                foreach (var _item in p_Detail.HLeft.LongBarInfos)
                {
                    _hleftPts.Add(_item.Location.Convert());
                }
                _dic.Add("HLeft", _hleftPts);
            }
            if (p_Detail.HRight.LongBarInfos.Count > 0)
            {
                List<XYZ> _hrightPts = new List<XYZ>();
                foreach (var _item in p_Detail.HRight.LongBarInfos)
                {
                    _hrightPts.Add(_item.Location.Convert());
                }
                _dic.Add("HRight", _hrightPts);
            }
            return _dic;
        }

        /// <summary>
        /// 转换时点的从Z坐标开始数起，并逆时针转向，进行排序保存，
        /// 大的角筋为X,Y最大的点
        /// 在点前加入X,Y小的值
        /// 2021-2-1 修改为一步完成，不需要导入，0,0Z处添加一个无效点，方便区分
        /// </summary>
        /// <param name="p_Detail"></param>
        /// <returns></returns>
        public Dictionary<string, List<XYZ>> ConvertToDictionary(XcColumnDetail p_Detail)
        {
            // Unlike ConvertToDictionary1, this gives Jj an extra leading point, inserts middle
            // bars into Jj, and leaves (0,0,0) markers in the other groups.
            Dictionary<string, List<XYZ>> _dic = new Dictionary<string, List<XYZ>>();
            List<XYZ> _jjPts = new List<XYZ>();
            foreach (XcLongBarInfo _item in p_Detail.JJ.LongBarInfos)
            {
                _jjPts.Add(_item.Location.Convert());
            }
            _jjPts = _jjPts.GetCounterClockwise().ResortXYZ();

            // Checked after sorting: fewer than four corner bars throws before any key is written.
            if (_jjPts.Count < 4)
                throw new Exception("角筋的数量都小于4个");
            //计算出x,y坐标最小的点
            double min_x = _jjPts.Min(o => o.X);
            double min_y = _jjPts.Min(o => o.Y);
            double max_x = _jjPts.Max(o => o.X);
            double max_y = _jjPts.Max(o => o.Y);
            //添加一个点，加入x,y最小的值
            _jjPts.Insert(0, new XYZ(min_x, min_y, 0));
            //已经经过排序，逆时针方向
            _dic.Add("Jj", _jjPts);
            #region 计算筋是否排列好一圈了            
            // Middle bars are merged when either the B side or the H side has middle bars.
            if (p_Detail.BMJ.LongBarInfos.Count>0 || p_Detail.HMJ.LongBarInfos.Count>0)
            {
                //将B边的长度写成点阵数据
                List<double> xlens = p_Detail.GetBXLens();
                // Reference line from (min X, min Y) to (max X, min Y) at face height BFaceLoc.
                // Calulate places points along it by xlens, and those points are the targets of
                // the distance tests below.
                XYZ _beginpt = new XYZ(min_x, min_y, p_Detail.BFaceLoc);
                //取B边的所有纵筋，并且保存其中最大值
                double d30 = p_Detail.XBaseLen * 30+8;
                XYZ _endpt = new XYZ(max_x, min_y, p_Detail.BFaceLoc);
                List<XYZ> _xyzpts = XcXYZUtilitys.Calulate(_beginpt, _endpt, xlens);
                //保存B边的纵筋数据
                List<XYZ> _zjPts = new List<XYZ>();
                //取得并排序B边中间筋，并加入_zjPts中
                foreach (var _item in p_Detail.BMJ.LongBarInfos.Select(re =>re.Location).OrderByDescending(o=>o.X).ThenByDescending(o=>o.Y))
                {
                    _zjPts.Add(_item.Convert());
                }
                foreach (var _item in p_Detail.HMJ.LongBarInfos.Select(re => re.Location).OrderBy(o => o.X).ThenBy(o => o.Y))
                {
                    _zjPts.Add(_item.Convert());
                }
                foreach (var _item in p_Detail.BMJ.LongBarInfos.Select(re => re.Location).OrderByDescending(o => o.X).ThenByDescending(o => o.Y))
                {
                    _zjPts.Add(_item.Convert().LowPt(min_x, min_y));
                }
                foreach (var _item in p_Detail.HMJ.LongBarInfos.Select(re =>re.Location).OrderBy(o => o.X).ThenBy(o => o.Y))
                {
                    _zjPts.Add(_item.Convert().LowPt(min_x, min_y));
                }
                //按顺序取得每个点，计算出最近点的位置，有最近点加入data_pts的最后，如果没有找到最近点就加入新生成的点
                foreach (var _zjpt in _zjPts)
                {
                    // Only points strictly inside the corner rectangle are inserted, with each
                    // coordinate compared through GetValue(4); points on or outside its edges are
                    // skipped.
                    if (_zjpt.X.GetValue(4) < max_x.GetValue(4) && _zjpt.Y.GetValue(4) < max_y.GetValue(4) && _zjpt.X.GetValue(4) > min_x.GetValue(4) && _zjpt.Y.GetValue(4) > min_y.GetValue(4))
                    {
                        // _realpt is the same point with Z set to BFaceLoc.
                        XYZ _realpt = _zjpt.SetValueOfZ(p_Detail.BFaceLoc);
                        if (_realpt.X.GetValue(4)== max_x.GetValue(4) && _realpt.Y.GetValue(4) == max_y.GetValue(4))
                            continue;
                        else if (_realpt.X.GetValue(4) == max_x.GetValue(4))
                        {
                            // 正常
                            var _isfind = _xyzpts.FindIndex(p => p.DistanceTo(_zjpt.SetValueOfZ(p_Detail.BFaceLoc)) < d30);
                            // When WidthB is below 1, the search is repeated with the point's own
                            // Z instead of BFaceLoc.
                            if (p_Detail.Columnsize.WidthB < 1)
                            {
                                //mm
                                _isfind = _xyzpts.FindIndex(p => p.DistanceTo(_zjpt) < d30);
                            }
                            // If a reference point lies within d30, the face-height copy is
                            // inserted; otherwise the point keeps its own Z.
                            if (_isfind > -1)
                            {
                                if (_jjPts[0].DistanceTo(_jjPts[1]) <= _jjPts[0].DistanceTo(_jjPts[_jjPts.Count - 1]))
                                    _jjPts.Insert(_jjPts.Count - 1, _realpt);
                                else
                                    _jjPts.Insert(1, _realpt);
                            }
                            else
                            {
                                if (_jjPts[0].DistanceTo(_jjPts[1]) <= _jjPts[0].DistanceTo(_jjPts[_jjPts.Count - 1]))
                                    _jjPts.Insert(_jjPts.Count - 1, _zjpt);
                                else
                                    _jjPts.Insert(1, _zjpt);
                            }
                        }
                        else if (_realpt.Y.GetValue(4) == max_y.GetValue(4))
                        {
                            //正常
                            var _isfind = _xyzpts.FindIndex(p => p.DistanceTo(_zjpt.SetValueOfZ(p_Detail.BFaceLoc)) < d30);
                            // Same choice as the max-X branch, applied to points on the max-Y
                            // line.
                            if (p_Detail.Columnsize.WidthB < 1)
                            {
                                //mm
                                _isfind = _xyzpts.FindIndex(p => p.DistanceTo(_zjpt.SetValueOfZ(p_Detail.BFaceLoc)) < d30);
                            }
                            if (_isfind > -1)
                            {
                                if (_jjPts[0].DistanceTo(_jjPts[1]) <= _jjPts[0].DistanceTo(_jjPts[_jjPts.Count - 1]))
                                    _jjPts.Insert(_jjPts.Count - 1, _realpt);
                                else
                                    _jjPts.Insert(1, _realpt);
                            }
                            else
                            {
                                if (_jjPts[0].DistanceTo(_jjPts[1]) <= _jjPts[0].DistanceTo(_jjPts[_jjPts.Count - 1]))
                                    _jjPts.Insert(_jjPts.Count - 1, _zjpt);
                                else
                                    _jjPts.Insert(1, _zjpt);
                            }
                        }
                        else
                        {
                            // Compares the distance from the marker point to ring index 1 with its
                            // distance to the last ring point, recomputed after every insert. If
                            // the first is not longer, the bar goes just before the last point;
                            // otherwise it goes right after the marker. For example, distances 1.0
                            // and 1.5 insert at Count−1.
                            if (_jjPts[0].DistanceTo(_jjPts[1]) <= _jjPts[0].DistanceTo(_jjPts[_jjPts.Count - 1]))
                                _jjPts.Insert(_jjPts.Count - 1, _zjpt);
                            else
                                _jjPts.Insert(1, _zjpt);
                        }
                    }
                }
                #endregion
            }
            // From here on the groups keep no coordinates. Each holds one (0,0,0) per bar, so only
            // the counts reach ConvertToColDetail.
            if (p_Detail.BMJ.LongBarInfos.Count > 0)
            {
                List<XYZ> _zjPts = new List<XYZ>();
                foreach (var _item in p_Detail.BMJ.LongBarInfos)
                {
                    // Inserting identical points at the front gives the same list that Add would.
                    _zjPts.Insert(0, new XYZ(0, 0, 0));
                }
                _dic.Add("BMZj", _zjPts);
            }
            //转换H边中间筋
            if (p_Detail.HMJ.LongBarInfos.Count > 0)
            {
                List<XYZ> _zjPts = new List<XYZ>();
                foreach (var _item in p_Detail.HMJ.LongBarInfos)
                {
                    _zjPts.Insert(0, new XYZ(0, 0, 0));
                }
                _dic.Add("HMZj", _zjPts);
            }
            //转换拉筋
            if (p_Detail.LJ.LongBarInfos.Count > 0)
            {
                List<XYZ> _zjPts = new List<XYZ>();
                foreach (var _item in p_Detail.LJ.LongBarInfos)
                {
                    _zjPts.Insert(0, new XYZ(0, 0, 0));
                }
                _dic.Add("LJ", _zjPts);
            }


            //转换B边纵筋
            if (p_Detail.BLeft.LongBarInfos.Count > 0)
            {
                List<XYZ> _bleftPts = new List<XYZ>();
                foreach (var _item in p_Detail.BLeft.LongBarInfos)
                {
                    // A marker is added only for bars whose X exceeds the ring's max X. The key is
                    // added even when no bar qualifies, leaving an empty list.
                    if (max_x.GetValue(4) < _item.Location.Convert().X.GetValue(4))
                        _bleftPts.Add(new XYZ(0, 0, 0));

                }
                _dic.Add("BLeft", _bleftPts);
            }

            if (p_Detail.BRight.LongBarInfos.Count > 0)
            {
                List<XYZ> _brightPts = new List<XYZ>();
                foreach (var _item in p_Detail.BRight.LongBarInfos)
                {
                    // Same X test as BLeft; inserting at the front makes no difference because
                    // every marker is identical.
                    if (max_x.GetValue(4) < _item.Location.Convert().X.GetValue(4))
                        _brightPts.Insert(0, new XYZ(0, 0, 0));
                }
                _dic.Add("BRight", _brightPts);
            }

            //转换H边纵筋
            if (p_Detail.HLeft.LongBarInfos.Count > 0)
            {
                List<XYZ> _hleftPts = new List<XYZ>();
                foreach (var _item in p_Detail.HLeft.LongBarInfos)
                {
                    // The H groups test Y against the ring's max Y instead of X.
                    if (max_y.GetValue(4) < _item.Location.Convert().Y.GetValue(4))
                        _hleftPts.Add(new XYZ(0, 0, 0));
                }
                _dic.Add("HLeft", _hleftPts);
            }
            if (p_Detail.HRight.LongBarInfos.Count > 0)
            {
                List<XYZ> _hrightPts = new List<XYZ>();
                foreach (var _item in p_Detail.HRight.LongBarInfos)
                {
                    if (max_y.GetValue(4) < _item.Location.Convert().Y.GetValue(4))
                        _hrightPts.Add(new XYZ(0, 0, 0));
                }
                _dic.Add("HRight", _hrightPts);
            }


            return _dic;
        }
        /// <summary>
        /// 将转换好的筋转换为列详图，这个地方的逻辑主要是处理B-->H,H-->B,第一次导入的位置
        /// </summary>
        /// <param name="p_dic"></param>
        /// <returns></returns>
        public XcColumnDetail ConvertToColDetail(Dictionary<string, List<XYZ>> p_dic)
        {
            //角筋
            List<XcLongBarInfo> jjbar = new List<XcLongBarInfo>();
            // Jj is required and a missing key throws KeyNotFoundException; every other key is
            // optional and yields an empty group. Grade 二级 and the diameters are fixed whatever
            // the source: 22 for corner and side bars, 20 for middle bars, 18 for LJ.
            foreach (XYZ _item in p_dic["Jj"])
            {
                jjbar.Add(new XcLongBarInfo()
                {
                    Location = XcXYZEx.Convert(_item),
                    Level = "二级",
                    Diameter = 22,
                });
            }
            XcLongBaseInfo xcJJ = new XcLongBaseInfo()
            {
                Level = "二级",
                Diameter = 22,
                LongBarInfos = jjbar
            };
            //b边中筋
            List<XcLongBarInfo> bmzjbars = new List<XcLongBarInfo>();
            // UserOrder counts on across groups in the order BMZj, HMZj, LJ, BLeft, BRight, HLeft,
            // HRight, starting at 1; corner bars get none. For example, two BMZj bars and one HMZj
            // bar get 1, 2 and 3.
            int i = 1;
            if (p_dic.ContainsKey("BMZj"))
            {
                foreach (XYZ _item in p_dic["BMZj"])
                {
                    bmzjbars.Add(new XcLongBarInfo()
                    {
                        Location = _item.Convert(),
                        Level = "二级",
                        Diameter = 20,
                        UserOrder = i++
                    });
                }
            }
            XcLongBaseInfo xcbmzj = new XcLongBaseInfo()
            {
                Level = "二级",
                Diameter = 20,
                LongBarInfos = bmzjbars
            };
            //H边中筋
            List<XcLongBarInfo> hmzjbars = new List<XcLongBarInfo>();
            if (p_dic.ContainsKey("HMZj"))
            {
                foreach (XYZ _item in p_dic["HMZj"])
                {
                    hmzjbars.Add(new XcLongBarInfo()
                    {
                        Location = _item.Convert(),
                        Level = "二级",
                        Diameter = 20,
                        UserOrder = i++
                    });
                }
            }
            XcLongBaseInfo xchmzj = new XcLongBaseInfo()
            {
                Level = "二级",
                Diameter = 20,
                LongBarInfos = hmzjbars
            };
            //拉筋
            List<XcLongBarInfo> lj = new List<XcLongBarInfo>();
            if (p_dic.ContainsKey("LJ"))
            {
                foreach (XYZ _item in p_dic["LJ"])
                {
                    lj.Add(new XcLongBarInfo()
                    {
                        Location = _item.Convert(),
                        Level = "二级",
                        Diameter = 18,
                        UserOrder = i++
                    });
                }
            }
            XcLongBaseInfo xclj = new XcLongBaseInfo()
            {
                Level = "二级",
                Diameter = 18,
                LongBarInfos = lj
            };

            //BLeft
            List<XcLongBarInfo> bLeftbars = new List<XcLongBarInfo>();
            if (p_dic.ContainsKey("BLeft"))
            {
                foreach (XYZ _item in p_dic["BLeft"])
                {
                    bLeftbars.Add(new XcLongBarInfo()
                    {
                        Location = _item.Convert(),
                        Level = "二级",
                        Diameter = 22,
                        UserOrder = i++
                    });
                }
            }
            XcLongBaseInfo xcbleft = new XcLongBaseInfo()
            {
                Level = "二级",
                Diameter = 22,
                LongBarInfos = bLeftbars
            };
            //BRight
            List<XcLongBarInfo> bRightbars = new List<XcLongBarInfo>();
            if (p_dic.ContainsKey("BRight") )
            {
                foreach (XYZ _item in p_dic["BRight"])
                {
                    bRightbars.Add(new XcLongBarInfo()
                    {
                        Location = _item.Convert(),
                        Level = "二级",
                        Diameter = 22,
                        UserOrder = i++
                    });
                }
            }
            XcLongBaseInfo xcbright = new XcLongBaseInfo()
            {
                Level = "二级",
                Diameter = 22,
                LongBarInfos = bRightbars
            };
            //HLeft
            List<XcLongBarInfo> HLeftbars = new List<XcLongBarInfo>();
            if (p_dic.ContainsKey("HLeft"))
            {
                foreach (XYZ _item in p_dic["HLeft"])
                {
                    HLeftbars.Add(new XcLongBarInfo()
                    {
                        Location = _item.Convert(),
                        Level = "二级",
                        Diameter = 22,
                        UserOrder = i++
                    });
                }
            }
            XcLongBaseInfo xchleft = new XcLongBaseInfo()
            {
                Level = "二级",
                Diameter = 22,
                LongBarInfos = HLeftbars
            };
            //HRight
            List<XcLongBarInfo> HRightbars = new List<XcLongBarInfo>();
            if (p_dic.ContainsKey("HRight"))
            {
                foreach (XYZ _item in p_dic["HRight"])
                {
                    HRightbars.Add(new XcLongBarInfo()
                    {
                        Location = _item.Convert(),
                        Level = "二级",
                        Diameter = 22,
                        UserOrder = i++
                    });
                }
            }
            XcLongBaseInfo xchright = new XcLongBaseInfo()
            {
                Level = "二级",
                Diameter = 22,
                LongBarInfos = HRightbars
            };
            // Columnsize gets default(XcSection) and XBaseLen is 50; BFaceLoc is not set on the
            // new detail.
            XcSection xts = default(XcSection);
            return new XcColumnDetail()
            {
                XBaseLen = 50,
                JJ = xcJJ,
                BMJ = xcbmzj,
                HMJ = xchmzj,
                HLeft = xchleft,
                HRight = xchright,
                BLeft = xcbleft,
                BRight = xcbright,
                LJ = xclj,
                Columnsize = xts
            };
        }

        /// <summary>
        /// 转换点的信息，只是XY，为真实位置，点有可能在1-2个偏移之内，考虑添加偏移
        /// </summary>
        /// <param name="p_Detail"></param>
        /// <param name="p_Cover"></param>
        /// <returns></returns>
        public XcColumnDetail ConvertRealLocation(XcColumnDetail p_Detail,double p_Cover) {
            //获取B边，H边的长度，根据B,H边的长度判定大小边的移动方向
            double lenB = p_Detail.Columnsize.WidthB.Convert2Inch();
            double lenH=p_Detail.Columnsize.WidthH.Convert2Inch();
            // 上下左右坐标
            double minx = lenB * 1 / 3+p_Cover.Convert2Inch();//表示B边上面的变量
            double miny = lenH * 1 / 3 + p_Cover.Convert2Inch();//表示H方向左边的变量
            double maxx = lenB * 2 / 3 - p_Cover.Convert2Inch();//表示B边下面的变量
            double maxy = lenH * 2 / 3 - p_Cover.Convert2Inch();//表示H方向右边的变量

            // Fewer than four corner bars throws, and the message repeats the count twice.
            if (p_Detail.JJ.LongBarInfos.Count<4) {
                throw new Exception("当前纵筋为"+p_Detail.JJ.LongBarInfos.Count+"根"+p_Detail.JJ.LongBarInfos.Count);
            }
            //将筋排序编号是原来整体的顺序
            p_Detail.SortUserOrder();
            // lop is the corner bar with the greatest X, ties broken by the greatest Y. Its offset
            // from the section corner fixes the source rectangle.
            XYZ lop = p_Detail.JJ.LongBarInfos.Select(o => o.Location.Convert()).OrderByDescending(oo => oo.X).ThenByDescending(oo => oo.Y).First();
            #region  取得新生成点的偏移现在图纸上预期的位置
            //左上矩形
            XYZ pman = new XYZ(-lenB / 2 + lop.X, lenH / 2 - lop.Y, p_Detail.BFaceLoc);
            //右下矩形
            XYZ pmax = -pman;
            //左下矩形
            XYZ pmin = new XYZ(pman.X, pmax.Y, pman.Z);
            //右上矩形
            XYZ pmax1 = -pmin;
            //大的x方向
            XYZ lx = new XYZ(pmax1.X - pman.X, pmax1.Y - pman.Y, 0);
            //大的y方向
            XYZ ly = pmax - pmax1;
            //小的x方向
            XYZ tx = new XYZ(maxx - minx, 0, 0);
            //小的y方向
            XYZ ty = new XYZ(0, maxy - miny, 0);
            //原点偏移量
            XYZ t_loc = pman.Add(minx, miny, p_Detail.BFaceLoc);

            // users_k and users_j scale the source rectangle onto the target window. lx and ly
            // have lengths 2·|pman.X| and 2·|pman.Y|.
            double users_k = tx.GetLength() / lx.GetLength();
            // For example, a target width of 0.8 over a source length of 2 gives users_k 0.4.
            double users_j = ty.GetLength() / ly.GetLength();
            #endregion
            //转换坐标
            //角筋
            foreach (var _item in p_Detail.JJ.LongBarInfos)
            {
                // X is measured from the left edge (x + B/2) and Y from the top edge (H/2 − y), so
                // Y is flipped. Each is scaled, offset by t_loc, and Z is set to BFaceLoc. For
                // example, x = 0 with B = 3 and users_k 0.4 gives 0.6 + t_loc.X.
                double users_x = users_k * (_item.Location.Convert().X + lenB / 2);
                double userst_x = t_loc.X;

                double users_y = users_j * (lenH / 2 - _item.Location.Convert().Y);
                double userst_y = t_loc.Y;
                _item.Location = new XcXyz(userst_x + users_x, userst_y + users_y, p_Detail.BFaceLoc);
            }
            
            //b边中筋
            foreach (var _item in p_Detail.BMJ.LongBarInfos)
            {
                // The same mapping is repeated for every group, so all bars keep their positions
                // relative to one another.
                double users_x = users_k * (_item.Location.Convert().X + lenB / 2);
                double userst_x = t_loc.X;

                double users_y = users_j * (lenH / 2 - _item.Location.Convert().Y);
                double userst_y = t_loc.Y;
                _item.Location = new XcXyz(userst_x + users_x, userst_y + users_y, p_Detail.BFaceLoc);
            }
            
            //H边中筋
            foreach (var _item in p_Detail.HMJ.LongBarInfos)
            {
                double users_x = users_k * (_item.Location.Convert().X + lenB / 2);
                double userst_x = t_loc.X;

                double users_y = users_j * (lenH / 2 - _item.Location.Convert().Y);
                double userst_y = t_loc.Y;
                _item.Location = new XcXyz(userst_x + users_x, userst_y + users_y, p_Detail.BFaceLoc);
            }
            //拉筋
            foreach (var _item in p_Detail.LJ.LongBarInfos)
            {
                double users_x = users_k * (_item.Location.Convert().X + lenB / 2);
                double userst_x = t_loc.X;

                double users_y = users_j * (lenH / 2 - _item.Location.Convert().Y);
                double userst_y = t_loc.Y;
                _item.Location = new XcXyz(userst_x + users_x, userst_y + users_y, p_Detail.BFaceLoc);
            }

            //BLeft

            foreach (var _item in p_Detail.BLeft.LongBarInfos)
            {
                double users_x = users_k * (_item.Location.Convert().X + lenB / 2);
                double userst_x = t_loc.X;

                double users_y = users_j * (lenH / 2 - _item.Location.Convert().Y);
                double userst_y = t_loc.Y;
                _item.Location = new XcXyz(userst_x + users_x, userst_y + users_y, p_Detail.BFaceLoc);
            }

            //BRight

            foreach (var _item in p_Detail.BRight.LongBarInfos)
            {
                double users_x = users_k * (_item.Location.Convert().X + lenB / 2);
                double userst_x = t_loc.X;

                double users_y = users_j * (lenH / 2 - _item.Location.Convert().Y);
                double userst_y = t_loc.Y;
                _item.Location = new XcXyz(userst_x + users_x, userst_y + users_y, p_Detail.BFaceLoc);
            }
            //HLeft

            foreach (var _item in p_Detail.HLeft.LongBarInfos)
            {
                double users_x = users_k * (_item.Location.Convert().X + lenB / 2);
                double userst_x = t_loc.X;

                double users_y = users_j * (lenH / 2 - _item.Location.Convert().Y);
                double userst_y = t_loc.Y;
                _item.Location = new XcXyz(userst_x + users_x, userst_y + users_y, p_Detail.BFaceLoc);
            }

            //HRight

            foreach (var _item in p_Detail.HRight.LongBarInfos)
            {
                double users_x = users_k * (_item.Location.Convert().X + lenB / 2);
                double userst_x = t_loc.X;

                double users_y = users_j * (lenH / 2 - _item.Location.Convert().Y);
                double userst_y = t_loc.Y;
                _item.Location = new XcXyz(userst_x + users_x, userst_y + users_y, p_Detail.BFaceLoc);
            }
            return p_Detail;
        }
        /// <summary>
        /// 转换点的信息，只是XY，为真实位置，点有可能在1-2个偏移之内，考虑添加偏移
        /// </summary>
        /// <param name="p_Detail"></param>
        /// <param name="p_Cover"></param>
        /// <returns></returns>
        public XcColumnDetail ConvertRealLocation(PlanarFace bottomface, XcColumnDetail p_Detail, double p_Cover)
        {
            //获取B边，H边的长度，根据B,H边的长度判定大小边的移动方向
            double lenB = p_Detail.Columnsize.WidthB.Convert2Inch();
            // This overload maps bars relative to the face origin into the full B by H range,
            // scaled by the face's own extent; it writes Z = 0 into every location.
            double lenH = p_Detail.Columnsize.WidthH.Convert2Inch();
            // 上下左右坐标
            double minx =0;//表示B边上面的变量
            double miny =0;//表示H方向左边的变量
            double maxx = lenB ;//表示B边下面的变量
            double maxy = lenH ;//表示H方向右边的变量

            // Same four-bar rule and message as the other overload.
            if (p_Detail.JJ.LongBarInfos.Count < 4)
            {
                throw new Exception("当前纵筋为" + p_Detail.JJ.LongBarInfos.Count + "根" + p_Detail.JJ.LongBarInfos.Count);
            }
            //将筋排序编号是原来整体的顺序
            p_Detail.SortUserOrder();
            XYZ v1 = bottomface.Origin;
            //2.计算面在该平面法向的区间
            List<XYZ> _vs = bottomface.TriangulationMesh();

            // The face's X and Y extent is read from its triangulated vertices and then converted
            // with Convert2Inch.
            double i_Left = _vs.Min(o => o.X).Convert2Inch();
            double i_Right = _vs.Max(o => o.X).Convert2Inch();
            double j_Left = _vs.Min(o => o.Y).Convert2Inch();
            double j_Right = _vs.Max(o => o.Y).Convert2Inch();
            double i_B = Math.Abs(i_Right - i_Left);
            double j_H = Math.Abs(j_Right - j_Left);


            // BFaceLoc is overwritten with the face origin's height, although the mapped locations
            // below get Z = 0.
            p_Detail.BFaceLoc = v1.Z;
            #region  取得新生成点的偏移现在图纸上预期的位置
            //左上矩形
            XYZ pman = new XYZ(i_Left , j_Right, v1.Z);
            //原点
            XYZ porigin = v1;
            //右下矩形
            XYZ pmax = new XYZ(i_Right, j_Left, v1.Z);
            //右上矩形
            XYZ pmax1 = new XYZ(i_Right, j_Right, v1.Z);
            //大的x方向
            XYZ lx = pmax1 - pman;
            //大的y方向
            XYZ ly = pmax - pmax1;
            //小的x方向
            XYZ tx = new XYZ(maxx - minx, 0, 0);
            //小的y方向
            XYZ ty = new XYZ(0, maxy - miny, 0);
            //原点偏移量
            XYZ t_loc = porigin.Convert2Inch()+ new XYZ(minx,miny,0);

            // lx runs along X only and ly along Y only, so users_k is B over the face's X extent
            // and users_j is H over its Y extent. For example, B = 2 over an extent of 4 gives
            // 0.5.
            double users_k = tx.GetLength() / lx.GetLength();
            double users_j = ty.GetLength() / ly.GetLength();
            #endregion
            //转换坐标
            //角筋
            foreach (var _item in p_Detail.JJ.LongBarInfos)
            {
                // The offset from the face origin is converted, scaled and added to t_loc; unlike
                // the first overload, Y is not flipped.
                double users_x = users_k * ((_item.Location.Convert()-porigin).Convert2Inch().X);
                double userst_x = t_loc.X;

                double users_y = users_j * ((_item.Location.Convert()-porigin).Convert2Inch().Y);
                double userst_y = t_loc.Y;
                _item.Location = new XcXyz(userst_x + users_x, userst_y + users_y, 0);
            }

            //b边中筋
            foreach (var _item in p_Detail.BMJ.LongBarInfos)
            {
                double users_x = users_k * ((_item.Location.Convert() - porigin).Convert2Inch().X);
                double userst_x = t_loc.X;

                double users_y = users_j * ((_item.Location.Convert() - porigin).Convert2Inch().Y);
                double userst_y = t_loc.Y;
                _item.Location = new XcXyz(userst_x + users_x, userst_y + users_y, 0);
            }

            //H边中筋
            foreach (var _item in p_Detail.HMJ.LongBarInfos)
            {
                double users_x = users_k * ((_item.Location.Convert() - porigin).Convert2Inch().X);
                double userst_x = t_loc.X;

                double users_y = users_j * ((_item.Location.Convert() - porigin).Convert2Inch().Y);
                double userst_y = t_loc.Y;
                _item.Location = new XcXyz(userst_x + users_x, userst_y + users_y, 0);
            }
            //拉筋
            foreach (var _item in p_Detail.LJ.LongBarInfos)
            {
                double users_x = users_k * ((_item.Location.Convert() - porigin).Convert2Inch().X);
                double userst_x = t_loc.X;

                double users_y = users_j * ((_item.Location.Convert() - porigin).Convert2Inch().Y);
                double userst_y = t_loc.Y;
                _item.Location = new XcXyz(userst_x + users_x, userst_y + users_y, 0);
            }

            //BLeft

            foreach (var _item in p_Detail.BLeft.LongBarInfos)
            {
                double users_x = users_k * ((_item.Location.Convert() - porigin).Convert2Inch().X);
                double userst_x = t_loc.X;

                double users_y = users_j * ((_item.Location.Convert() - porigin).Convert2Inch().Y);
                double userst_y = t_loc.Y;
                _item.Location = new XcXyz(userst_x + users_x, userst_y + users_y, 0);
            }

            //BRight

            foreach (var _item in p_Detail.BRight.LongBarInfos)
            {
                double users_x = users_k * ((_item.Location.Convert() - porigin).Convert2Inch().X);
                double userst_x = t_loc.X;

                double users_y = users_j * ((_item.Location.Convert() - porigin).Convert2Inch().Y);
                double userst_y = t_loc.Y;
                _item.Location = new XcXyz(userst_x + users_x, userst_y + users_y, 0);
            }
            //HLeft

            foreach (var _item in p_Detail.HLeft.LongBarInfos)
            {
                double users_x = users_k * ((_item.Location.Convert() - porigin).Convert2Inch().X);
                double userst_x = t_loc.X;

                double users_y = users_j * ((_item.Location.Convert() - porigin).Convert2Inch().Y);
                double userst_y = t_loc.Y;
                _item.Location = new XcXyz(userst_x + users_x, userst_y + users_y, 0);
            }

            //HRight

            foreach (var _item in p_Detail.HRight.LongBarInfos)
            {
                double users_x = users_k * ((_item.Location.Convert() - porigin).Convert2Inch().X);
                double userst_x =t_loc.X;

                double users_y =users_j * ((_item.Location.Convert() - porigin).Convert2Inch().Y);
                double userst_y =t_loc.Y;
                _item.Location = new XcXyz(userst_x + users_x, userst_y + users_y, 0);
            }
            return p_Detail;
        }
        /// <summary>
        /// 获取当前编辑的
        /// </summary>
        /// <param name="colDetail"></param>
        /// <returns></returns>
        public string GetAllZJText(XcColumnDetail colDetail)
        {
            // Joins the GetRebarInfo strings of all eight groups in the order JJ, BLeft, HLeft,
            // BMJ, LJ, HMJ, HRight, BRight. An empty group still adds its entry, so seven commas
            // are always added.
            string result = colDetail.JJ.GetRebarInfo() + ",";
            result += colDetail.BLeft.GetRebarInfo() + ",";
            result += colDetail.HLeft.GetRebarInfo() + ",";
            result += colDetail.BMJ.GetRebarInfo() + ",";
            result += colDetail.LJ.GetRebarInfo() + ",";
            result += colDetail.HMJ.GetRebarInfo() + ",";
            result += colDetail.HRight.GetRebarInfo() + ",";
            result += colDetail.BRight.GetRebarInfo();
            return result;
        }
        /// <summary>
        /// 获取当前编辑的
        /// </summary>
        /// <param name="colDetail"></param>
        /// <returns></returns>
        public string GetJjText(XcColumnDetail colDetail)
        {
            // Only the corner group, with no separator.
            return colDetail.JJ.GetRebarInfo();
        }
        /// <summary>
        /// 获取当前编辑的所有纵筋的信息
        /// </summary>
        /// <param name="colDetail"></param>
        /// <returns></returns>
        public string GetGjText(XcColumnDetail colDetail)
        {
            // Same join as GetAllZJText without the JJ entry, giving seven entries and six added
            // commas.
            string result = colDetail.BLeft.GetRebarInfo() + ",";
            result += colDetail.HLeft.GetRebarInfo() + ",";
            result += colDetail.BMJ.GetRebarInfo() + ",";
            result += colDetail.LJ.GetRebarInfo() + ",";
            result += colDetail.HMJ.GetRebarInfo() + ",";
            result += colDetail.HRight.GetRebarInfo() + ",";
            result += colDetail.BRight.GetRebarInfo();
            return result;
        }
    }
}
