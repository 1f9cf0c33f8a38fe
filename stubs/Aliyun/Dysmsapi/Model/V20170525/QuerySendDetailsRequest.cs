// Stand-in of the Aliyun SDK type of the same name (not served): only what the project calls; it sends nothing.
using Aliyun.Acs.Core;

namespace Aliyun.Acs.Dysmsapi.Model.V20170525
{
    public class QuerySendDetailsRequest : AcsRequest<QuerySendDetailsResponse>
    {
        public string PhoneNumber { get; set; }

        public string BizId { get; set; }

        public string SendDate { get; set; }

        public long PageSize { get; set; }

        public long CurrentPage { get; set; }
    }
}
