 
/*
 * Stands for a file whose opening bytes match none of the known headers: it reports the name 未知
 * and keeps the bytes it is given as its header.
 */
using PvLogiciels.dotNetProtector;
 

namespace RENLATIA.YJK.Slab
{
    class YJKSlabPmUnkowVersion : YJKSlabPmVersion
    {
        public override string SlabPmVersionName
        {
            [DNA.Security.VMProtect.NoInlining]
            get
            {
                DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YJKSlabPmUnkowVersion.SlabPmVersionName.get");
                var res = "未知";
                DNA.Security.VMProtect.End();
                return res;
            }
        }

        /// <summary>
        /// FindVersion passes the file's first 16 bytes. No marker is set, so CreateFactories
        /// builds no factory and StartPos falls to its default case, leaving Elements empty for
        /// such a file.
        /// </summary>
        [DNA.Security.VMProtect.NoInlining]
        public YJKSlabPmUnkowVersion(byte[] data)
        {
            DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YJKSlabPmUnkowVersion..ctor");
            _mSlabPmVersion = data;
            DNA.Security.VMProtect.End();
        }
    }
}
