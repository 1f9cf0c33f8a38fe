/*
 * WCF contract with one operation returning a DataTable for a string.
 */
using System.Data;
using System.ServiceModel;

namespace CalveTia.Inf.Inf
{
    [ServiceContract]
    public interface IQueryTable
    {
        [OperationContract]
        DataTable GetTable(string s);
    }
}
