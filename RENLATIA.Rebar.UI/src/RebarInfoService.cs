using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using RENLATIA.Common;

namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// The bar rows (RebarInfo) of the bar-shape library, kept through DBSugar.
    /// </summary>
    public static class RebarInfoService
    {
        public static int Add(RebarInfo rebarInfo) => DBSugar._db.Insertable(rebarInfo).ExecuteCommand();

        public static int Add(RebarinfoViewModel rebarInfo) => Add(rebarInfo.ToRebarInfo());

        /// <summary>
        /// Writes the whole row back by its Id.
        /// </summary>
        public static int Update(RebarInfo rebarInfo) => DBSugar._db.Updateable(rebarInfo).ExecuteCommand();

        public static int Update(RebarinfoViewModel rebarInfo) => Update(rebarInfo.ToRebarInfo());

        public static int Delete(Guid id) => DBSugar._db.Deleteable<RebarInfo>().Where(a => a.Id == id).ExecuteCommand();

        public static int Delete(RebarInfo rebarInfo) => DBSugar._db.Deleteable(rebarInfo).ExecuteCommand();

        public static List<RebarInfo> Where(Expression<Func<RebarInfo, bool>> condition) => DBSugar._db.Queryable<RebarInfo>().Where(condition).ToList();
    }
}
