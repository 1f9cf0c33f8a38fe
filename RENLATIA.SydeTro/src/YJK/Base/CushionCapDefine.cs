/*
 * Describes one raft definition record (筏板定义体), with a factory that adds nothing to its base. The
 * record holds its numbers, shape codes, 阶数 and 桩数, offsets, two names with their length counts,
 * step heights and diameters, and unnamed values. It also owns a pile message list, two parameter
 * lists and a SectionBase.
 */
using System.Drawing;
using RENLATIA.Common;
using RENLATIA.SydeTro;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.YJK.Base
{
    internal class CushionCapDefineFactory : CreateBaseElementFactory
    {
    }


    //筏板定义体
    internal class CushionCapDefineWrapper : ElementWrapper
    {
        private BaseStartPosWrapper _Start;
        public PileMessagesWrapper _PileMessage;
        private ParaStrThreesWrapper _Parameter1;
        private ParaStrThreesWrapper _Parameter2;
        public override int Size { get; }

        public int Num { get; }

        public int SectionNum { get; }

        public int PShape { get;}
        public int LShape { get; }

        public int 阶数 { get; }

        public int 桩数 { get;}

        public int OffsetX { get; }
        public int OffsetY { get; }

        public int NameCout { get; }
        public int NameBlackCout { get; }
        public string Name { get;}

        public int NameCout2 { get;}
        public int NameBlackCout2 { get; }
        public string Name2 { get;}

        public int MessageStart { get;}

        public int U3 { get; }

        /// <summary>
        /// This and 上阶高 are the only settable values of the record, so they can change after it is
        /// built.
        /// </summary>
        public int 下阶高
        {
            get;
            set;
        }

        public int 上阶高
        {
            get;
            set;
        }

        public double 一阶直径 { get; }
        public double 二阶直径 { get; }
        public double U7 { get;}

        public int nCount { get; }
        public int mCount { get;}
        public int xCount { get;}
        public SectionBase Section { get; }
        public CushionCapDefineWrapper(byte[] data, int nStartPos, YJKBaseVersion version)
        {
            
        }
    }
}
