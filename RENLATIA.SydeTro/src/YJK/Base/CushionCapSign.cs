/*
 * Describes a raft sign record that holds only a number and a sign; its factory adds nothing to
 * its base.
 */
namespace RENLATIA.YJK.Base
{
    internal class CushionCapSignFactory : CreateBaseElementFactory
    {
    }

    //筏板标记
    internal class CushionCapSignWrapper : ElementWrapper
    {
        public override int Size { get; }
        public int Num { get; }
        public int Sign { get; }

        public CushionCapSignWrapper(byte[] data, int nStartPos, YJKBaseVersion version)
        {
           
        }
    }
}
