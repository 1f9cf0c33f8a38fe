using RENLATIA.SydeTro.Rebar;

namespace RENLATIA.SydeTro.Column.Round
{
    /// <summary>
    /// 圆柱的配筋上下文: it works on the input it was made for, and is empty once cleared.
    /// </summary>
    public class STColumnCRoundRContext : BaseContext
    {
        public STColumnCRoundRContext(STColumnCRoundRIn input)
        {
            Input = input;
        }

        public STColumnCRoundRIn Input { get; private set; }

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
