/*
 * Steel grades; most Q members carry their name's number, as Q345 is 345, and lettered variants
 * follow on, as Q345A is 346.
 */
namespace RENLATIA.SydeTro.Material
{
    public enum SteelLevel
    {
        Unknow = 0,
        _09CuP = 1,
        _09CUpCrNi_A = 2,
        _09CUpCrNi_B = 3,
        _12MNCuCr = 4,
        _15MnCuCr = 5,
        _15MnCuCr_QT = 6,
        Q235 = 235,
        Q235A = 236, Q235B = 237, Q235C = 238, Q235D = 239,
        Q295 = 240,
        Q345 = 345, Q345A = 346, Q345B = 347, Q345C = 348, Q345GJ = 355,
        Q390 = 390,
        Q420 = 420,
        Q460 = 460,
        Q500 = 500,
        Q550 = 550,
        Q620 = 620,
        Q690 = 690,
    }
}
