/*
 * Model object with a list of LineRelation entries; the list is created empty on the first read of
 * Lines, so that getter never returns null.
 */
using System.Collections.Generic;

namespace RENLATIA.SydeTro.XcAnalysis.Model
{
    public class AnFloor : AnModelObject
    {
        private IList<LineRelation> _Lines;

        public IList<LineRelation> Lines
        {
            get
            {
                if (_Lines == null)
                {
                    _Lines = new List<LineRelation>();
                }
                return _Lines;
            }
        }
    }
}
