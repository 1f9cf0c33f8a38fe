namespace RENLATIA.Common.模型转换
{
    /// <summary>
    /// The kinds of steel part a model file's sections hold, as the steel lookup names them.
    /// </summary>
    enum XC4IO
    {
        柱内十字工 = 0,
        柱内圆钢管 = 1,
        柱内工字型钢 = 2
    }
}
