// Stand-in of the Aliyun SDK type of the same name (not served): only what the project calls; it sends nothing.
using Aliyun.Acs.Core.Profile;

namespace Aliyun.Acs.Core
{
    public class DefaultAcsClient : IAcsClient
    {
        private readonly IClientProfile profile;

        public DefaultAcsClient(IClientProfile profile)
        {
            this.profile = profile;
        }

        /// <summary>Sends nothing: the answer says the request was not sent.</summary>
        public T GetAcsResponse<T>(AcsRequest<T> request) where T : AcsResponse, new()
        {
            return new T { Message = "SMS service not available in region " + this.profile.RegionId };
        }
    }
}
