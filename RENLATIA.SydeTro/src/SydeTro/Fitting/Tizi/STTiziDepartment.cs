/*
 * Combinable department flags; 全部 is 0x7FFFFFFF, which sets all the lower bits and so contains
 * every department.
 */
using System;

namespace RENLATIA.SydeTro.Fitting.Tizi
{
    [Flags]
    public enum STTiziDepartment
    {
        全部 = 0x7FFFFFFF,
        土建结构 = 0x0001,
        机务 = 0x0002,
        化水 = 0x0004,
        水工 = 0x0008,
        暖通 = 0x0010,
        电气一次 = 0x0020,
        电气二次 = 0x0040,
        热控 = 0x0080,
        建筑 = 0x0100,
        锅炉 = 0x0200,
    }
}
