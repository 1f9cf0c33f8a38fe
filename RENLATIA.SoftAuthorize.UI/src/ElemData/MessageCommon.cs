/*
 * Sends SMS verification codes and queries delivery records through the Aliyun SMS API. Both
 * methods build a client from the static region and access fields and register the endpoint on
 * each call. SendMessage returns the generated code only when the service answers with the message
 * OK. It returns the string -1 on any other answer or on an exception.
 */
using Aliyun.Acs.Core;
using Aliyun.Acs.Core.Profile;
using Aliyun.Acs.Dysmsapi.Model.V20170525;
using System;
using System.Security.Cryptography;
using System.Text;

namespace RENLATIA.SoftAuthorize.UI.ElemData
{
    class MessageCommon
    {
        private static String accessId = "<ACCESS_KEY_ID>";  // 把这行替换成自己的AccessKeyId
        private static String accessSecret = "<ACCESS_KEY_SECRET>";  // 把这行替换为自己的AccessKeySecret
        private static String domainForPop = "dysmsapi.aliyuncs.com";  // SMS短信固定域名，无需修改。
        private static String regionIdForPop = "cn-hangzhou";
        private static String productName = "示例签名";//你申请的签名


        public string code { get; set; }

        public static string SendMessage(string phoneNumber)
        {
            string identityCode = String.Empty;
            try
            {
                IClientProfile profile = DefaultProfile.getProfile(regionIdForPop, accessId, accessSecret);
                DefaultProfile.AddEndpoint(regionIdForPop, regionIdForPop, productName, domainForPop);
                IAcsClient acsClient = new DefaultAcsClient(profile);
                SendSmsRequest request = new SendSmsRequest();
                request.PhoneNumbers = phoneNumber;
                request.SignName = productName;
                request.TemplateCode = "<SMS_TEMPLATE_CODE>";
                int code;
                using (RandomNumberGenerator rd = RandomNumberGenerator.Create())
                {
                    byte[] bytes = new byte[4];
                    rd.GetBytes(bytes);
                    // A cryptographic random 32-bit value taken modulo 99999 gives 0 to 99998,
                    // written without leading zeros, so a raw value of 100000 yields the code "1".
                    code = (int)(BitConverter.ToUInt32(bytes, 0) % 99999);
                }
                // The code goes in as the Verifycode template parameter of a JSON string built by
                // concatenation; it is a plain number, so nothing needs escaping.
                request.TemplateParam = "{\"Verifycode\":\"" + code + "\"}";
                SendSmsResponse sendSmsResponse = acsClient.GetAcsResponse(request);
                string message = sendSmsResponse.Message;
                if (message.Equals("OK"))
                {
                    identityCode = code.ToString();     
                }
                else
                {
                    return "-1";
                }
            }
            catch (Exception)
            {
                return "-1";
            }

            return identityCode;
        }

        /// <summary>
        /// Looks up send records for the given BizId on today's date, formatted yyyyMMdd, for the
        /// fixed phone number set below, and returns the first page of up to 10 entries. Unlike
        /// SendMessage, it does not catch exceptions.
        /// </summary>
        public static QuerySendDetailsResponse querySendDetails(string bizId)
        {
            IClientProfile profile = DefaultProfile.getProfile(regionIdForPop, accessId, accessSecret);
            DefaultProfile.AddEndpoint(regionIdForPop, regionIdForPop, productName, domainForPop);
            IAcsClient acsClient = new DefaultAcsClient(profile);
            QuerySendDetailsRequest request = new QuerySendDetailsRequest();
            request.PhoneNumber = "13800000000";
            request.BizId = bizId;
            request.SendDate = System.DateTime.Now.ToString("yyyyMMdd");
            request.PageSize = 10L;
            request.CurrentPage = 1L;
            return acsClient.GetAcsResponse(request);
        }
    }
}
