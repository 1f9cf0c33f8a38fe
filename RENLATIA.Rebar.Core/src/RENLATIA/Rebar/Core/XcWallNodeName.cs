namespace RENLATIA.Rebar.Core
{
    /// <summary>
    /// Node names as const strings. A const value is copied into every calling assembly at build
    /// time, so after changing a value, rebuild every assembly that uses it. Each value is the same
    /// text as its summary. String equality is exact, so changing one character stops a value from
    /// matching text stored with the old wording. The left and right vertical bar names come in
    /// pairs and should be kept in step.
    /// </summary>
    public class XcWallNodeName
    {

        /// <summary>
        /// 水平钢筋拐角暗柱内侧节点
        /// </summary>
        public const string SPGJGJAZNC = "水平钢筋拐角暗柱内侧节点";

        /// <summary>
        /// 水平钢筋拐角暗柱外侧节点
        /// </summary>
        public const string SPGJGJAZWC = "水平钢筋拐角暗柱外侧节点";

        /// <summary>
        /// 水平钢筋端部暗柱节点
        /// </summary>
        public const string SPGJDBAZ = "水平钢筋端部暗柱节点";

        /// <summary>
        /// 水平钢筋丁字暗柱节点
        /// </summary>
        public const string SPGJDZAZ = "水平钢筋丁字暗柱节点";

        /// <summary>
        /// 水平钢筋斜交丁字墙节点
        /// </summary>
        public const string SPGJXJDZQ = "水平钢筋斜交丁字墙节点";

        /// <summary>
        /// 水平钢筋斜交转角墙节点
        /// </summary>
        public const string SPGJXJZJQ = "水平钢筋斜交转角墙节点";

        /// <summary>
        /// 水平钢筋端部端柱节点
        /// </summary>
        public const string SPGJDBDZ = "水平钢筋端部端柱节点";

        /// <summary>
        /// 剪力墙与框架柱、框支柱、端柱平齐一侧
        /// </summary>
        public const string JLQYKJZQPYC = "剪力墙与框架柱、框支柱、端柱平齐一侧";

        /// <summary>
        /// 水平钢筋拐角端柱内侧节点
        /// </summary>
        public const string SPGJGJDZNC = "水平钢筋拐角端柱内侧节点";

        /// <summary>
        /// 水平钢筋拐角端柱外侧节点
        /// </summary>
        public const string SPGJGJDZWC = "水平钢筋拐角端柱外侧节点";

        /// <summary>
        /// 水平钢筋丁字端柱节点
        /// </summary>
        public const string SPGJDZZ = "水平钢筋丁字端柱节点";

        /// <summary>
        /// 水平钢筋拐角无柱内侧节点
        /// </summary>
        public const string SPGJGJWZNC = "水平钢筋拐角无柱内侧节点";

        /// <summary>
        /// 水平钢筋拐角无柱外侧节点
        /// </summary>
        public const string SPGJGJWZWC = "水平钢筋拐角无柱外侧节点";

        /// <summary>
        /// 水平钢筋丁字无柱节点
        /// </summary>
        public const string SPGJDZWZ = "水平钢筋丁字无柱节点";


        /// <summary>
        /// 水平变截面墙水平钢筋构造
        /// </summary>
        public const string SPBJMQSPGJGJ = "水平变截面墙水平钢筋构造";

        /// <summary>
        /// 水平钢筋遇洞口或端部无节点构造
        /// </summary>
        public const string SPGJYDKHDBWJDGZ = "水平钢筋遇洞口或端部无节点构造";

        /// <summary>
        /// 垂直筋楼层变截面锚固节点
        /// </summary>
        public const string CZJLCBJMMG = "垂直筋楼层变截面锚固节点";

        /// <summary>
        /// 右侧垂直筋顶层锚固节点
        /// </summary>
        public const string YCCZJDCMG = "右侧垂直筋顶层锚固节点";

        /// <summary>
        /// 左侧垂直筋顶层锚固节点
        /// </summary>
        public const string ZCZJDCMG = "左侧垂直筋顶层锚固节点";

        /// <summary>
        /// 垂直钢筋遇洞口或端部无节点构造
        /// </summary>
        public const string CZGJYDKHDBWJDGZ = "垂直钢筋遇洞口或端部无节点构造";

        /// <summary>
        /// 右侧垂直筋基础插筋节点
        /// </summary>
        public const string YCCZJJCCJ = "右侧垂直筋基础插筋节点";

        /// <summary>
        /// 左侧垂直筋基础插筋节点
        /// </summary>
        public const string ZCCZJJCCJ = "左侧垂直筋基础插筋节点";

        /// <summary>
        /// 剪力墙身拉筋布置构造
        /// </summary>
        public const string JLQSLJBZGZ = "剪力墙身拉筋布置构造";

        /// <summary>
        /// 连梁上墙插筋节点
        /// </summary>
        public const string LLSQCJ = "连梁上墙插筋节点";
    }
}
