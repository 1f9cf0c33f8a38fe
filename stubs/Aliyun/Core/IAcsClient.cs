// Stand-in of the Aliyun SDK type of the same name (not served): only what the project calls; it sends nothing.
namespace Aliyun.Acs.Core
{
    public interface IAcsClient
    {
        T GetAcsResponse<T>(AcsRequest<T> request) where T : AcsResponse, new();
    }
}
