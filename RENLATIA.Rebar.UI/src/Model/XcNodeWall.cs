/*
 * Holds the node-detail choices for shear walls, one XcNodeItems per case, each under a display
 * name. The constructor creates all 25 items through the base class's SetNode, each keyed by a
 * name string. SetValue then passes them, in the same order, as one array to the base class's
 * SetDockInfo. The two lists must be kept in step: a node that is created but not listed is not
 * passed to SetDockInfo, and one that is listed but never created would be null in the array.
 */
using System.ComponentModel;
using RENLATIA.Rebar.UI.Model.DataModel;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// The base XcNodeValueChange supplies SetNode and SetDockInfo.
    /// </summary>
    public class XcNodeWall: XcNodeValueChange
    {
        [DisplayName("剪力墙与框架柱、框支柱、端柱平齐一侧")]
        public XcNodeItems WwithcNeat { get; set; }
        [DisplayName("右侧垂直筋基础插筋节点")]
        public XcNodeItems RtvbarbaistbarNd { get; set; }
        [DisplayName("右侧垂直筋顶层锚固节点")]
        public XcNodeItems RtvbartoplaNd { get; set; }
        [DisplayName("垂直筋楼层变截面锚固节点")]
        public XcNodeItems VbardifszlaNd { get; set; }
        [DisplayName("左侧垂直筋基础插筋节点")]
        public XcNodeItems LfvbarbaistbatNd { get; set; }
        [DisplayName("左侧垂直筋顶层锚固节点")]
        public XcNodeItems LfvbartoplaNd { get; set; }
        [DisplayName("水平变截面墙水平钢筋构造")]
        public XcNodeItems HdifszhbarNd { get; set; }
        [DisplayName("水平钢筋丁字无柱节点")]
        public XcNodeItems HbarTnocNd { get; set; }
        [DisplayName("水平钢筋丁字暗柱节点")]
        public XcNodeItems HbarTdkcNd { get; set; }
        [DisplayName("水平钢筋拐角无柱内侧节点")]
        public XcNodeItems HbarcornocinNd { get; set; }
        [DisplayName("水平钢筋拐角无柱外侧节点")]
        public XcNodeItems HbarcornocoutNd { get; set; }
        [DisplayName("水平钢筋拐角暗柱内侧节点")]
        public XcNodeItems HbarcordkcinNd { get; set; }
        [DisplayName("水平钢筋拐角暗柱外侧节点")]
        public XcNodeItems HbarcordkcoutNd { get; set; }
        [DisplayName("水平钢筋斜交丁字墙节点")]
        public XcNodeItems HbarxjTwNd { get; set; }
        [DisplayName("水平钢筋斜交转角墙节点")]
        public XcNodeItems HbarxjZwNd { get; set; }
        [DisplayName("水平钢筋端部暗柱节点")]
        public XcNodeItems HbarenddkcNd { get; set; }
        [DisplayName("水平钢筋端部端柱节点")]
        public XcNodeItems HbarendcNd { get; set; }
        [DisplayName("水平钢筋遇洞口或端部无节点构造")]
        public XcNodeItems HbarmethoorendnoNd { get; set; }
        [DisplayName("连梁上墙插筋节点")]
        public XcNodeItems WonllistbarNd { get; set; }
        [DisplayName("端部洞口连梁锚固节点")]
        public XcNodeItems EndholllaNd { get; set; }
        [DisplayName("顶层暗梁、边框梁端部锚固节点")]
        public XcNodeItems TdkbbkbendlaNd { get; set; }
        [DisplayName("楼层暗梁、边框梁端部锚固节点")]
        public XcNodeItems LCANBLDBMGJD { get; set; }
        [DisplayName("暗梁、边框梁遇连梁构造")]
        public XcNodeItems DkbbkbmetllGz { get; set; }
        [DisplayName("拐角连梁内侧钢筋节点")]
        public XcNodeItems Gjllncgjjd { get; set; }
        [DisplayName("剪力墙身拉筋布置构造")]
        public XcNodeItems Jlqsljbzgz { get; set; }

        /// <summary>
        /// No property has an initializer, so these calls are what make every item non-null before
        /// SetValue runs.
        /// </summary>
        public XcNodeWall()
        {
            WwithcNeat = Init("WwithcNeat");
            RtvbarbaistbarNd = Init("RtvbarbaistbarNd");
            RtvbartoplaNd = Init("RtvbartoplaNd");
            VbardifszlaNd = Init("VbardifszlaNd");
            LfvbarbaistbatNd = Init("LfvbarbaistbatNd");
            LfvbartoplaNd = Init("LfvbartoplaNd");
            HdifszhbarNd = Init("HdifszhbarNd");
            HbarTnocNd = Init("HbarTnocNd");
            HbarTdkcNd = Init("HbarTdkcNd");
            HbarcornocinNd = Init("HbarcornocinNd");
            HbarcornocoutNd = Init("HbarcornocoutNd");
            HbarcordkcinNd = Init("HbarcordkcinNd");
            HbarcordkcoutNd = Init("HbarcordkcoutNd");
            HbarxjTwNd = Init("HbarxjTwNd");
            HbarxjZwNd = Init("HbarxjZwNd");
            HbarenddkcNd = Init("HbarenddkcNd");
            HbarendcNd = Init("HbarendcNd");
            HbarmethoorendnoNd = Init("HbarmethoorendnoNd");
            WonllistbarNd = Init("WonllistbarNd");
            EndholllaNd = Init("EndholllaNd");
            TdkbbkbendlaNd = Init("TdkbbkbendlaNd");
            LCANBLDBMGJD = Init("LCANBLDBMGJD");
            DkbbkbmetllGz = Init("DkbbkbmetllGz");
            // The last two keys differ from their properties: "gjllncgjjdNo" starts with a
            // lower-case letter, and both keys end in "No". SetNode receives only the string, so
            // renaming a property leaves its key as it is.
            Gjllncgjjd = Init("gjllncgjjdNo");
            Jlqsljbzgz = Init("JlqsljbzgzNo");
        }
        public void SetValue()
        {
            // Twenty-five entries spread over two lines, in constructor order; a new node must be
            // added here as well as in the constructor.
            XcNodeItems[] xcNodes = { WwithcNeat,RtvbarbaistbarNd,RtvbartoplaNd,VbardifszlaNd,LfvbarbaistbatNd, LfvbartoplaNd, HdifszhbarNd, HbarTnocNd, HbarTdkcNd, HbarcornocinNd, HbarcornocoutNd, HbarcordkcinNd, HbarcordkcoutNd, HbarxjTwNd, HbarxjZwNd, HbarenddkcNd, HbarendcNd, HbarmethoorendnoNd, WonllistbarNd,
                EndholllaNd,TdkbbkbendlaNd,LCANBLDBMGJD, DkbbkbmetllGz,Gjllncgjjd,Jlqsljbzgz};
            SetDockInfo(xcNodes);
        }
        /// <summary>
        /// Passes the key straight to SetNode and returns its result.
        /// </summary>
        private XcNodeItems Init(string nodeName)
        {
            return SetNode(nodeName);
        }
     
    }
}
