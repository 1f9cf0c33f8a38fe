// Stand-in of the Aliyun SDK type of the same name (not served): only what the project calls; it sends nothing.
using System.Collections.Generic;

namespace Aliyun.Acs.Core.Profile
{
    public class DefaultProfile : IClientProfile
    {
        private static readonly Dictionary<string, string> Endpoints = new Dictionary<string, string>();

        private DefaultProfile(string regionId, string accessKeyId, string secret)
        {
            this.RegionId = regionId;
            this.AccessKeyId = accessKeyId;
            this.Secret = secret;
        }

        public string RegionId { get; }

        public string AccessKeyId { get; }

        public string Secret { get; }

        public static DefaultProfile getProfile(string regionId, string accessKeyId, string secret)
        {
            return new DefaultProfile(regionId, accessKeyId, secret);
        }

        public static void AddEndpoint(string endpointName, string regionId, string product, string domain)
        {
            Endpoints[regionId + "/" + product] = domain;
        }
    }
}
