 
/*
 * Version 1.7.1 of the slab PM format: the same markers as 1.7, its own name and a 32-byte header.
 */
using PvLogiciels.dotNetProtector;
 

namespace RENLATIA.YJK.Slab
{
    class YJKSlabPmVersion1_7_1 : YJKSlabPmVersion1_7
    {

        /// <summary>
        /// StartPos maps this name to offset 160.
        /// </summary>
        public override string SlabPmVersionName { [DNA.Security.VMProtect.NoInlining]get { DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YJKSlabPmVersion1_7_1.SlabPmVersionName.get"); var res = "1.7.1"; DNA.Security.VMProtect.End(); return res; } }

        [DNA.Security.VMProtect.NoInlining]
        public YJKSlabPmVersion1_7_1()
        {
            DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YJKSlabPmVersion1_7_1..ctor");
            // FindVersion tests the 1.7 header first, and this one already differs from it at
            // index 8, so a 1.7.1 file is not taken for 1.7. It differs from the 1.8 header only
            // at index 8.
            _mSlabPmVersion = new byte[]
                     {
                        /*PM*/            80, 77,//2文件头(0,1)

                                            02, 00,
                                            00, 00,
                                  49,
                                 46, 35, 32, 00,

                                           0x20,
                                 0x0D, 0x0A,
                                 0x00,

                                           0x00,


                        /*IJ*/             0x49, 0x4A,
                                         0x00, 0x00, 0x01,
                                         0x03, 0x00, 03,
                                         0x00, 04,
                                         06, 00,
                                         06, 00,
                                         00, 00,

                     };
            DNA.Security.VMProtect.End();
        }

    }
}
