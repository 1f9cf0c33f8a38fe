// Stand-in of the Aliyun SDK type of the same name (not served): only what the project calls; it sends nothing.
using Aliyun.Acs.Core;

namespace Aliyun.Acs.Dysmsapi.Model.V20170525
{
    public class SendSmsResponse : AcsResponse
    {
    }
}
