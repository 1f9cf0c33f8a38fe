/*
 * Describes a support record and its list of supports. End1Wrapper holds a number, a sign, a layer
 * id and an EndInsWrapper list. EndInsWrapper walks its buffer, creating EndInWrapper entries back
 * to back and binding each through BindToPicture. A record is either built from bytes at an offset
 * or made new from a version alone. The two factories add nothing to their base.
 */
namespace RENLATIA.YJK.Base
{
    internal class End1DeleteFactory : CreateBaseElementFactory
    {
    }

    internal class End1Factory : CreateBaseElementFactory
    {
    }


    internal class End1Wrapper : ElementWrapper
    {
        public EndInsWrapper _Ins;
        public override int Size { get; }
        
        public int Num { get; set; }

        public int U1 { get; set; }

        public int Sign { get; set; }

        public int LayerId
        {
            get;
            set;
        }

        public End1Wrapper(byte[] data, int nStartPos, YJKVersion version)
        {

        }

        /// <summary>
        /// Makes a new record in memory instead of reading one. U1 starts at 1 and Num and Sign at
        /// 0, while LayerId keeps 0 and _Ins stays null.
        /// </summary>
        public End1Wrapper(YJKVersion version)
        {
            Num = 0;
            U1 = 1;
            Sign = 0;
        }

    }

    /// <summary>
    /// 支座集合
    /// </summary>
    internal class EndInsWrapper : ElementsWrapper<EndInWrapper>
    {
        public override int Size { get; }

        public override int Count => base.Count;



        public EndInsWrapper(byte[] data, int nStartPos)
        {
         
        }

        public EndInsWrapper()
          :
          base()
        {
        }
        protected override void CreateElements(int nPos, int nCount)
        {
            // Each support starts where the last one ended, at nPos plus its Size. Entries come
            // from the static Create, which gives each one index 0, while the override below
            // passes on the index it is given.
            for (int i = 0; i < nCount; ++i)
            {
                var ele = EndInWrapper.Create(_raw, nPos, nCount);

                _elements.Add(ele);

                BindToPicture(ele);

                nPos += ele.Size;
            }
        }

        protected override EndInWrapper Create(byte[] data, int nStartPos, int nIndex, int nCount)
        {
            return new EndInWrapper(data, nStartPos, nIndex, nCount);
        }
    }

    /// <summary>
    /// 支座
    /// </summary>
    internal class EndInWrapper : RefElementWrapper
    {
        public override int Size { get; }
        public int mCount { get; set; }

        public int U1 { get; set; }

        public int Sign { get; set; }

        /// <summary>
        /// 在读取文件时用
        /// </summary>
        /// <param name="data"></param>
        /// <param name="nStartPos"></param>
        /// <param name="nIndex"></param>
        /// <param name="nCount"></param>
        public EndInWrapper(byte[] data, int nStartPos, int nIndex, int nCount)
          : base(data, nStartPos)
        {
           
        }

        /// <summary>
        /// Reads the support at nStartPos of a list of nCount supports.
        /// </summary>
        public static EndInWrapper Create(byte[] data, int nStartPos, int nCount)
        {
            return new EndInWrapper(data, nStartPos, 0, nCount);
        }

        public EndInWrapper()
        {


        }
    }
}
