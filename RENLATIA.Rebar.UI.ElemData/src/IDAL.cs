/*
 * Declares a generic CRUD contract keyed by int id, and a factory contract that produces an
 * XcUIBaseElem.
 */
using System.Collections.Generic;

namespace RENLATIA.Rebar.UI.ElemData
{
    /// <summary>
    /// The class constraint lets implementations return null from GetModel when no row matches.
    /// </summary>
    public interface IDAL<T> where T : class
    {
        int Insert(List<T> lstModel);
        /// <summary>
        /// Overloads the batch Insert above, so a call resolves by argument type: a List&lt;T&gt;
        /// goes to the batch form, a single T to this one.
        /// </summary>
        int Insert(T model);
        int Update(T model);
        int Delete(int id);
        T GetModel(int id);
        List<T> GetList();
    }

    public interface IXcElemFactory
    {
        /// <summary>
        /// The default true is bound at the call site from the static type, so a call made through
        /// this interface without the argument passes true, whatever default an implementing class
        /// declares.
        /// </summary>
        RENLATIA.Rebar.UI.ElemData.Model.XcUIBaseElem Create(bool blnQueryDB = true);
    }
}
