namespace RENLATIA.Common.模型转换
{
    /// <summary>
    /// The steel tables the steel lookup reads: the steel of a part, and the steel of a part that
    /// runs along the member (纵向).
    /// </summary>
    enum XC4Database
    {
        钢材 = 0,
        纵向钢材 = 1
    }
}
