/*
 * Loads the frame beam node settings into twenty-eight XcNodeItems properties: roof beam cases,
 * their floor beam counterparts, and cantilever, sloped, folded and transfer beam nodes. SetValue
 * assigns each property the result of Init called with the text of that property's DisplayName.
 * Init reads the drawing list for the name from the frame beam lookup, replaces each item's Bitmap
 * with the output of Common.GetImageBytes, and wraps the list with the name as NodeEditName. Every
 * property is null until SetValue has run, and each later call replaces all of them.
 */
using System.ComponentModel;
using RENLATIA.Rebar.UI.Model.DataModel;

namespace RENLATIA.Rebar.UI.Model
{
    public class XcNodeFramBeam : XcNodeValueChange
    {
        /// <summary>
        /// 屋面悬臂梁悬臂跨顶标高低于相邻跨时
        /// </summary>
        [DisplayName("屋面悬臂梁悬臂跨顶标高低于相邻跨时")]
        public XcNodeItems RoofxltlevlowNe { get; set; }

        /// <summary>
        /// 屋面悬臂梁悬臂跨顶标高高于相邻跨时
        /// </summary>
        [DisplayName("屋面悬臂梁悬臂跨顶标高高于相邻跨时")]
        public XcNodeItems RoofxltlevhighNe { get; set; }

        /// <summary>
        /// 屋面框架梁上部、下部、侧面受扭钢筋锚入平行墙
        /// </summary>
        [DisplayName("屋面框架梁上部、下部、侧面受扭钢筋锚入平行墙")]
        public XcNodeItems RoofklnbarlaparW { get; set; }

        /// <summary>
        /// 屋面框架梁端节点以垂直墙为支座
        /// </summary>
        [DisplayName("屋面框架梁端节点以垂直墙为支座")]
        public XcNodeItems RoofklendndasvwBear { get; set; }

        /// <summary>
        /// 屋面框架梁端节点以柱为支座
        /// </summary>
        [DisplayName("屋面框架梁端节点以柱为支座")]
        public XcNodeItems RoofklendndascBear { get; set; }

        /// <summary>
        /// 屋面框架梁端节点以梁为支座
        /// </summary>
        [DisplayName("屋面框架梁端节点以梁为支座")]
        public XcNodeItems RoofklendndasbBear { get; set; }

        /// <summary>
        /// 屋面梁中间节点宽度或纵筋数量不同时
        /// </summary>
        [DisplayName("屋面梁中间节点宽度或纵筋数量不同时")]
        public XcNodeItems RfbmidndszorvbarnumDif { get; set; }

        /// <summary>
        /// 屋面梁中间节点底标高不同时
        /// </summary>
        [DisplayName("屋面梁中间节点底标高不同时")]
        public XcNodeItems RfmidndlowlevDif { get; set; }

        /// <summary>
        /// 屋面梁中间节点顶标高不同时
        /// </summary>
        [DisplayName("屋面梁中间节点顶标高不同时")]
        public XcNodeItems RfmidndtoplevDif { get; set; }

        /// <summary>
        /// 悬挑端钢筋图号选择
        /// </summary>
        [DisplayName("悬挑端钢筋图号选择")]
        public XcNodeItems XlbarChoose { get; set; }

        /// <summary>
        /// 悬臂梁节点
        /// </summary>
        [DisplayName("悬臂梁节点")]
        public XcNodeItems XlNd { get; set; }

        /// <summary>
        /// 梁侧面受扭纵筋锚固节点
        /// </summary>
        [DisplayName("梁侧面受扭纵筋锚固节点")]
        public XcNodeItems BnbarlaNd { get; set; }

        /// <summary>
        /// 楼层悬臂梁悬臂跨顶标高低于相邻跨时
        /// </summary>
        [DisplayName("楼层悬臂梁悬臂跨顶标高低于相邻跨时")]
        public XcNodeItems FlxltlevlowNe { get; set; }

        /// <summary>
        /// 楼层悬臂梁悬臂跨顶标高高于相邻跨时
        /// </summary>
        [DisplayName("楼层悬臂梁悬臂跨顶标高高于相邻跨时")]
        public XcNodeItems FlxltlevhighNe { get; set; }

        /// <summary>
        /// 楼层框架梁上部、下部、侧面受扭钢筋锚入平行墙
        /// </summary>
        [DisplayName("楼层框架梁上部、下部、侧面受扭钢筋锚入平行墙")]
        public XcNodeItems FlklnbarlaparW { get; set; }

        /// <summary>
        /// 楼层框架梁端节点以垂直墙为支座
        /// </summary>
        [DisplayName("楼层框架梁端节点以垂直墙为支座")]
        public XcNodeItems FlklendndasvwBear { get; set; }

        /// <summary>
        /// 楼层框架梁端节点以柱为支座
        /// </summary>
        [DisplayName("楼层框架梁端节点以柱为支座")]
        public XcNodeItems FlklendndascBear { get; set; }

        /// <summary>
        /// 楼层框架梁端节点以梁为支座
        /// </summary>
        [DisplayName("楼层框架梁端节点以梁为支座")]
        public XcNodeItems FlklendndasbBear { get; set; }

        /// <summary>
        /// 楼层梁中间节点宽度或纵筋数量不同时
        /// </summary>
        [DisplayName("楼层梁中间节点宽度或纵筋数量不同时")]
        public XcNodeItems FlbmidndszorvbarnumDif { get; set; }

        /// <summary>
        /// 楼层梁中间节点底标高不同时
        /// </summary>
        [DisplayName("楼层梁中间节点底标高不同时")]
        public XcNodeItems FlmidndlowlevDif { get; set; }

        /// <summary>
        /// 楼层梁中间节点顶标高不同时
        /// </summary>
        [DisplayName("楼层梁中间节点顶标高不同时")]
        public XcNodeItems FlmidndtoplevDif { get; set; }

        /// <summary>
        /// 斜梁阳角无支座节点
        /// </summary>
        [DisplayName("斜梁阳角无支座节点")]
        public XcNodeItems XlyajnobearNd { get; set; }

        /// <summary>
        /// 斜梁阴角无支座节点
        /// </summary>
        [DisplayName("斜梁阴角无支座节点")]
        public XcNodeItems XlyijnobearNd { get; set; }

        /// <summary>
        /// 水平折梁节点
        /// </summary>
        [DisplayName("水平折梁节点")]
        public XcNodeItems HzlNd { get; set; }

        /// <summary>
        /// 纵向钢筋弯钩与机械锚固形式
        /// </summary>
        [DisplayName("纵向钢筋弯钩与机械锚固形式")]
        public XcNodeItems VbarhkandmchLa { get; set; }

        /// <summary>
        /// 纯悬挑梁
        /// </summary>
        [DisplayName("纯悬挑梁")]
        public XcNodeItems Cxtl { get; set; }

        /// <summary>
        /// 悬臂梁悬臂跨标高平于相邻跨时
        /// </summary>
        [DisplayName("悬臂梁悬臂跨标高平于相邻跨时")]
        public XcNodeItems Xblxbkbgpyxlks { get; set; }

        /// <summary>
        /// 框支梁梁端节点
        /// </summary>
        [DisplayName("框支梁梁端节点")]
        public XcNodeItems Kzlldjd { get; set; }

        /// <summary>
        /// The calls are grouped differently from the declarations; only the string passed to Init
        /// ties each result to its property.
        /// </summary>
        public void SetValue()
        {
            // Roof beam group: the cantilever elevation cases, anchorage into a parallel wall, end
            // supports on a wall, column or beam, and middle nodes with differing width, bar count
            // or elevation.
            RoofxltlevlowNe = Init("屋面悬臂梁悬臂跨顶标高低于相邻跨时");
            RoofxltlevhighNe = Init("屋面悬臂梁悬臂跨顶标高高于相邻跨时");
            RoofklnbarlaparW = Init("屋面框架梁上部、下部、侧面受扭钢筋锚入平行墙");
            RoofklendndasvwBear = Init("屋面框架梁端节点以垂直墙为支座");
            RoofklendndascBear = Init("屋面框架梁端节点以柱为支座");
            RoofklendndasbBear = Init("屋面框架梁端节点以梁为支座");
            RfbmidndszorvbarnumDif = Init("屋面梁中间节点宽度或纵筋数量不同时");
            RfmidndlowlevDif = Init("屋面梁中间节点底标高不同时");
            RfmidndtoplevDif = Init("屋面梁中间节点顶标高不同时");
            // The cantilever rebar drawing choice and the cantilever beam node are separate slots,
            // each with its own list.
            XlbarChoose = Init("悬挑端钢筋图号选择");
            XlNd = Init("悬臂梁节点");
            // The two sloped beam nodes without support are loaded with the roof group, although
            // they are declared further down.
            XlyajnobearNd = Init("斜梁阳角无支座节点");
            XlyijnobearNd = Init("斜梁阴角无支座节点");
            // Side torsion bar anchorage has one slot only, with no roof or floor counterpart
            // among the properties.
            BnbarlaNd = Init("梁侧面受扭纵筋锚固节点");

            // Floor beam group: the same nine cases as the roof group, in the same order, each
            // under a floor name so it gets its own drawing list.
            FlxltlevlowNe = Init("楼层悬臂梁悬臂跨顶标高低于相邻跨时");
            FlxltlevhighNe = Init("楼层悬臂梁悬臂跨顶标高高于相邻跨时");
            FlklnbarlaparW = Init("楼层框架梁上部、下部、侧面受扭钢筋锚入平行墙");
            FlklendndasvwBear = Init("楼层框架梁端节点以垂直墙为支座");
            FlklendndascBear = Init("楼层框架梁端节点以柱为支座");
            FlklendndasbBear = Init("楼层框架梁端节点以梁为支座");
            FlbmidndszorvbarnumDif = Init("楼层梁中间节点宽度或纵筋数量不同时");
            FlmidndlowlevDif = Init("楼层梁中间节点底标高不同时");
            FlmidndtoplevDif = Init("楼层梁中间节点顶标高不同时");

            // The remaining nodes are the horizontal folded beam, the hook and mechanical
            // anchorage form of longitudinal bars, the pure cantilever, the cantilever level with
            // the next span, and transfer beam ends.
            HzlNd = Init("水平折梁节点");
            VbarhkandmchLa = Init("纵向钢筋弯钩与机械锚固形式");
            Cxtl = Init("纯悬挑梁");
            Xblxbkbgpyxlks = Init("悬臂梁悬臂跨标高平于相邻跨时");
            Kzlldjd = Init("框支梁梁端节点");
        }

        /// <summary>
        /// Uses the name both as the lookup key and as NodeEditName, so each slot can be traced
        /// back to the setting it came from.
        /// </summary>
        private XcNodeItems Init(string nodeName)
        {
            // A null list would fail at data.Count; an empty one yields a slot with no drawings.
            var data = Common.Get框架梁节点设置(nodeName);

            for (int i = 0; i < data.Count; i++)
            {
                // Each item's Bitmap is replaced in place, and data itself becomes NodeInfos, so
                // the converted bytes are what the slot keeps.
                data[i].Bitmap = Common.GetImageBytes(data[i].Bitmap);
            }

            // A new item is built on each call, so its inherited state starts from the
            // parameterless constructor.
            return new XcNodeItems { NodeEditName = nodeName, NodeInfos = data };
        }
    }
}
