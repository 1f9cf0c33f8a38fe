// Stand-in of the Aliyun SDK type of the same name (not served): only what the project calls; it sends nothing.
using Aliyun.Acs.Core;

namespace Aliyun.Acs.Dysmsapi.Model.V20170525
{
    public class SendSmsRequest : AcsRequest<SendSmsResponse>
    {
        public string PhoneNumbers { get; set; }

        public string SignName { get; set; }

        public string TemplateCode { get; set; }

        public string TemplateParam { get; set; }
    }
}
