namespace RENLATIA.Rebar.UI.ElemData
{
    /// <summary>
    /// 正交钢筋类型
    /// </summary>
    public enum XcZjRebarType
    {
        //所有
        All = -1,
        //0背筋 1腹筋 2纵筋
        A = 0,
        /// <summary>
        /// The numbers follow the comment above, so B is 1 and D is 2.
        /// </summary>
        B = 1,
        D = 2,
        /// <summary>
        /// 角筋
        /// </summary>
        Jb = 3,
        /// <summary>
        /// 中部筋
        /// </summary>
        Zb = 4
    }
}
