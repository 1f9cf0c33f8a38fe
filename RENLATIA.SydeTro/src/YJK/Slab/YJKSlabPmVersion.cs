/*
 * Describes one version of the slab PM file format: the header bytes that identify it, a display
 * name, and the short byte markers that YjkSlabPmDocument turns into record factories. The base
 * leaves every marker null and the name to subclasses. Each version subclass overrides the markers
 * it knows and sets the header in its constructor. ToString formats four header bytes as numbers.
 */
using DNA.Security;
using System;

namespace RENLATIA.YJK.Slab
{
    class YJKSlabPmVersion : YJKVersion
    {
        /// <summary>
        /// Header bytes for the version. FindVersion compares the start of a file with this array
        /// byte for byte, so its length sets how many leading bytes must match.
        /// </summary>
        protected byte[] _mSlabPmVersion;

        /// <summary>
        /// Returns the field itself, so a caller that writes into the returned array changes this
        /// version's header.
        /// </summary>
        public byte[] SlabPmVersion
        {
            [DNA.Security.VMProtect.NoInlining]
            get
            {
                DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YJKSlabPmVersion.SlabPmVersion");
                var res = _mSlabPmVersion;
                DNA.Security.VMProtect.End();
                return res;
            }
        }

        /// <summary>
        /// Subclasses override this. YjkSlabPmDocument.StartPos switches on the exact text, so a
        /// new version needs a matching case there or its records are read from position 0.
        /// </summary>
        public virtual string SlabPmVersionName
        {
            [DNA.Security.VMProtect.NoInlining]
            get
            {
                DNA.Security.VMProtect.BeginUltra("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YJKSlabPmVersion.SlabPmVersionName.get");
                throw new ApplicationException();
            }
        }
       

        /// <summary>
        /// Markers are virtual auto-properties that stay null in the base. CreateFactories skips a
        /// null marker, so a version that leaves one unset gets no factory for that record kind.
        /// </summary>
        public virtual byte[] SlabLineSign { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public virtual byte[] SlabLineDeleteSign { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }

        public virtual byte[] SlabULineSign { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }

        public virtual byte[] SlabColumnSign { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public virtual byte[] SlabColumnDeleteSign { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }

        public virtual byte[] SlabPm3Sign { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }

        public virtual byte[] SlabDrawingSign { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public virtual byte[] SlabDrawingDeleteSign { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }

        public virtual byte[] SlabDrawing2Sign { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public virtual byte[] SlabDrawing2DeleteSign { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }

        public virtual byte[] SlabInfoSign { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }
        public virtual byte[] SlabInfoDeleteSign { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }

        /// <summary>
        /// Sign1, Sign2 and Sign3 become factories in CreateFactories the same way as the named
        /// markers.
        /// </summary>
        public virtual byte[] Sign1 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }

        public virtual byte[] Sign2 { [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }

        public virtual byte[] Sign3{ [DNA.Security.HBProtect.NoInlining]get; [DNA.Security.HBProtect.NoInlining]set; }

        /// <summary>
        /// Appends the bytes at indices 9, 11, 13 and 15 as decimal numbers after their labels, so
        /// the header must hold at least 16 bytes or indexing throws IndexOutOfRangeException.
        /// </summary>
        [DNA.Security.VMProtect.NoInlining]
        public override string ToString()
        {
            DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YJKSlabPmVersion.ToString");
            string strVersion = "版本:" + _mSlabPmVersion[9] + "." + _mSlabPmVersion[11];
            string strHongZhuan = " 版本号:" + _mSlabPmVersion[13].ToString();
            string strYaHua = " 压缩方式:" + _mSlabPmVersion[15];
            var res = strVersion + strHongZhuan + strYaHua;
            DNA.Security.VMProtect.End();
            return res;
        }

        /// <summary>
        /// Sets nothing, leaving the header and every marker null until a subclass constructor
        /// assigns them; ToString called before then throws NullReferenceException.
        /// </summary>
        [DNA.Security.VMProtect.NoInlining]
        public YJKSlabPmVersion()
        {
            DNA.Security.VMProtect.Begin();
            DNA.Security.VMProtect.End();
        }
    }
}
