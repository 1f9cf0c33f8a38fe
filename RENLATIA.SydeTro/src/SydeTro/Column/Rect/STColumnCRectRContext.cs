using RENLATIA.SydeTro.Rebar;

namespace RENLATIA.SydeTro.Column.Rect
{
    /// <summary>
    /// 矩形柱的配筋上下文: it works on the input it was made for, and is empty once cleared.
    /// </summary>
    public class STColumnCRectRContext : BaseContext
    {
        public STColumnCRectRContext(STColumnCRectRIn input)
        {
            Input = input;
        }

        public STColumnCRectRIn Input { get; private set; }

        public override bool IsEmpby
        {
            get { return Input == null; }
        }

        public override void Clear()
        {
            Input = null;
        }
    }
}
