 
/*
 * Supplies the 1.7 slab PM format: its 27-byte header, the name "1.7" and the marker bytes for
 * each record kind. YJKSlabPmVersion1_7_1 and YJKSlabPmVersion1_8 derive from it and inherit every
 * marker they do not override. Each marker getter builds a fresh array on every call, so a caller
 * that changes one cannot affect later reads or other documents.
 */
using PvLogiciels.dotNetProtector;
 

namespace RENLATIA.YJK.Slab
{
    class YJKSlabPmVersion1_7: YJKSlabPmVersion
    {
        /// <summary>
        /// SlabLineSign and SlabLineDeleteSign differ only in their first byte, which is one lower
        /// in the delete form; the column, drawing, drawing2 and info pairs below follow the same
        /// pattern.
        /// </summary>
        public override byte[] SlabLineSign { [DNA.Security.VMProtect.NoInlining]get { DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YJKSlabPmVersion1_7.SlabLineSign.get"); var res = new byte[] { 07, 00 }; DNA.Security.VMProtect.End(); return res; } }

        public override byte[] SlabLineDeleteSign { [DNA.Security.VMProtect.NoInlining]get { DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YJKSlabPmVersion1_7.SlabLineDeleteSign.get"); var res = new byte[] { 06, 00 }; DNA.Security.VMProtect.End(); return res; } }

        /// <summary>
        /// Four bytes long; its last two bytes equal SlabLineSign.
        /// </summary>
        public override byte[] SlabULineSign { [DNA.Security.VMProtect.NoInlining]get { DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YJKSlabPmVersion1_7.SlabULineSign.get"); var res = new byte[] { 66, 25, 07, 00 }; DNA.Security.VMProtect.End(); return res; } }

        /// <summary>
        /// YJKSlabPmVersion1_8 overrides this marker alone; SlabColumnDeleteSign stays as defined
        /// here for all three versions.
        /// </summary>
        public override byte[] SlabColumnSign { [DNA.Security.VMProtect.NoInlining]get { DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YJKSlabPmVersion1_7.SlabColumnSign.get"); var res = new byte[] { 30, 01 }; DNA.Security.VMProtect.End(); return res; } }
        public override byte[] SlabColumnDeleteSign { [DNA.Security.VMProtect.NoInlining]get { DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YJKSlabPmVersion1_7.SlabColumnDeleteSign.get"); var res = new byte[] { 29, 01 }; DNA.Security.VMProtect.End(); return res; } }

        public override byte[] SlabPm3Sign { [DNA.Security.VMProtect.NoInlining]get { DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YJKSlabPmVersion1_7.SlabPm3Sign.get"); var res = new byte[] { 39, 01 }; DNA.Security.VMProtect.End(); return res; } }

        public override byte[] SlabDrawingSign { [DNA.Security.VMProtect.NoInlining]get { DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YJKSlabPmVersion1_7.SlabDrawingSign.get"); var res = new byte[] { 65, 24 }; DNA.Security.VMProtect.End(); return res; } }
        public override byte[] SlabDrawingDeleteSign { [DNA.Security.VMProtect.NoInlining]get { DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YJKSlabPmVersion1_7.SlabDrawingDeleteSign.get"); var res = new byte[] { 64, 24 }; DNA.Security.VMProtect.End(); return res; } }

        public override byte[] SlabDrawing2Sign { [DNA.Security.VMProtect.NoInlining]get { DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YJKSlabPmVersion1_7.SlabDrawing2Sign.get"); var res = new byte[] { 24, 02 }; DNA.Security.VMProtect.End(); return res; } }
        public override byte[] SlabDrawing2DeleteSign { [DNA.Security.VMProtect.NoInlining]get { DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YJKSlabPmVersion1_7.SlabDrawing2DeleteSign.get"); var res = new byte[] { 23, 02 }; DNA.Security.VMProtect.End(); return res; } }

        public override byte[] SlabInfoSign { [DNA.Security.VMProtect.NoInlining]get { DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YJKSlabPmVersion1_7.SlabInfoSign.get"); var res = new byte[] { 11, 01 }; DNA.Security.VMProtect.End(); return res; } }
        public override byte[] SlabInfoDeleteSign { [DNA.Security.VMProtect.NoInlining]get { DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YJKSlabPmVersion1_7.SlabInfoDeleteSign.get"); var res = new byte[] { 10, 01 }; DNA.Security.VMProtect.End(); return res; } }


        /// <summary>
        /// Sign1 and Sign2 are single bytes; Sign2 equals the first byte of Sign3 and of
        /// SlabLineDeleteSign.
        /// </summary>
        public override byte[] Sign1 { [DNA.Security.VMProtect.NoInlining]get { DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YJKSlabPmVersion1_7.Sign1.get"); var res = new byte[] { 04 }; DNA.Security.VMProtect.End(); return res; } }

        public override byte[] Sign2 { [DNA.Security.VMProtect.NoInlining]get { DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YJKSlabPmVersion1_7.Sign2.get"); var res = new byte[] { 06 }; DNA.Security.VMProtect.End(); return res; } }

        /// <summary>
        /// Sign3 equals SlabLineDeleteSign byte for byte. CreateFactories adds the Sign3 factory
        /// before the line-delete one, so that order decides which is offered a matching position
        /// first.
        /// </summary>
        public override byte[] Sign3 { [DNA.Security.VMProtect.NoInlining]get { DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YJKSlabPmVersion1_7.Sign3.get"); var res = new byte[] { 06, 00 }; DNA.Security.VMProtect.End(); return res; } }

        /// <summary>
        /// StartPos maps this name to offset 140.
        /// </summary>
        public override string SlabPmVersionName { [DNA.Security.VMProtect.NoInlining]get { DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YJKSlabPmVersion1_7.SlabPmVersionName.get"); var res = "1.7"; DNA.Security.VMProtect.End(); return res; } }

        [DNA.Security.VMProtect.NoInlining]
        public YJKSlabPmVersion1_7()
        {
            DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YJKSlabPmVersion1_7..ctor");
            // The header FindVersion matches against is 27 bytes long, so a 1.7 file must agree
            // with all of them, the bytes after the IJ pair included. FindVersion tests this
            // header before the 1.7.1 and 1.8 ones.
            _mSlabPmVersion = new byte[]
                   {
                        /*PM*/            80, 77,//2文件头(0,1)

                                            02, 00,
                                            00, 00,
                        /*1.7*/            49,    46,    55, 00,

                        /*CRLF*/           0x1D, 0x0D, 0x0A,

                                           0x00,


                        /*IJ*/             0x49, 0x4A,
                                           0x00, 0x00,
                                           0x01,
                                           0x03, 0x00,

                                    0x04,
                                    0x06, 0x00,
                                    0x06,
                                           0x00,
                                           0x00,

                   };
            DNA.Security.VMProtect.End();
        }
    }
}
