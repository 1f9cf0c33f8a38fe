 
/*
 * Version 1.8 of the slab PM format: it derives from the 1.7 description, not from 1.7.1, changes
 * only the column marker and the name, and sets its own 32-byte header.
 */
using PvLogiciels.dotNetProtector;
 

namespace RENLATIA.YJK.Slab
{
    class YJKSlabPmVersion1_8 : YJKSlabPmVersion1_7
    {
        /// <summary>
        /// StartPos maps "1.8" to offset 176, the largest of the three.
        /// </summary>
        public override string SlabPmVersionName { [DNA.Security.VMProtect.NoInlining]get { DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YJKSlabPmVersion1_8.SlabPmVersionName.get"); var res = "1.8"; DNA.Security.VMProtect.End(); return res; } }

        /// <summary>
        /// One above the 1.7 value in the first byte. SlabColumnDeleteSign is still inherited, so
        /// for 1.8 the column and column-delete markers are two apart.
        /// </summary>
        public override byte[] SlabColumnSign { [DNA.Security.VMProtect.NoInlining]get { DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YJKSlabPmVersion1_8.SlabColumnSign.get"); var res = new byte[] { 31, 01 }; DNA.Security.VMProtect.End(); return res; } }

        [DNA.Security.VMProtect.NoInlining]
        public YJKSlabPmVersion1_8()
        {
            DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YJKSlabPmVersion1_8..ctor");
            // Same layout and length as the 1.7.1 header except the byte at index 8, so the two
            // checks in FindVersion cannot both succeed for one file.
            _mSlabPmVersion = new byte[]
                    {
                        /*PM*/            80, 77,//2文件头(0,1)

                                            02, 00,
                                            00, 00,
                                  49,
                                 46, 38, 32, 00,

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
