using System.Collections.Generic;

namespace RENLATIA.YJK.Base
{
    /// <summary>
    /// The fields of the record, in the order the constructor reads them.
    /// </summary>
    internal partial class ColumnPierDefineWrapper
    {
        private int _Num;
        private int _SectionNum;
        private int _Length;
        private int _Width;
        private int _Height;
        private int _Height2;
        private int _Direction;
        private List<IZip> _List;
        private PierSection _Section;
    }
}
