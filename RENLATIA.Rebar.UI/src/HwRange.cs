/*
 * Holds a row number with start and end values and two flags; ToString prints the three numbers.
 */
namespace RENLATIA.Rebar.UI
{
    public class HwRange
    {
        public int Row;
        public int HStart;
        public int HEnd;
        public bool blnContainFirst;
        public bool blnContainEnd;


        public override string ToString()
        {
            return $"RowIndex={Row} HStart={HStart} HEnd={HEnd}";
        }
    }
}
