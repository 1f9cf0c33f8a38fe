using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using RENLATIA.Common;

namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// The element rows (ElementInfo) of the bar-shape library, kept through DBSugar.
    /// </summary>
    public static class ElemInfoService
    {
        public static int Delete(ElementInfo elemInfo) => DBSugar._db.Deleteable(elemInfo).ExecuteCommand();

        public static List<ElementInfo> Where(Expression<Func<ElementInfo, bool>> condition) => DBSugar._db.Queryable<ElementInfo>().Where(condition).ToList();
    }
}
