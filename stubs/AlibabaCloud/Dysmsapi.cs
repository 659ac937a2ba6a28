// Stand-in for the AlibabaCloud.SDK.Dysmsapi20170525 package, which the registry does not serve.
using AlibabaCloud.OpenApiClient;
using AlibabaCloud.OpenApiClient.Models;
using AlibabaCloud.SDK.Dysmsapi20170525.Models;

namespace AlibabaCloud.SDK.Dysmsapi20170525.Models
{
    public class SendSmsRequest
    {
        /// <summary>One or more numbers, comma-separated.</summary>
        public string PhoneNumbers { get; set; }
        public string SignName { get; set; }
        public string TemplateCode { get; set; }

        /// <summary>The template's parameters, as a JSON object.</summary>
        public string TemplateParam { get; set; }
    }

    public class SendSmsResponseBody
    {
        public string RequestId { get; set; }
        public string Code { get; set; }
        public string Message { get; set; }
        public string BizId { get; set; }
    }
}

namespace AlibabaCloud.SDK.Dysmsapi20170525
{
    public class Client(Config config) : RpcClient(config)
    {
        public Task<Response<SendSmsResponseBody>> SendSmsAsync(SendSmsRequest request) =>
            CallAsync<SendSmsResponseBody>("SendSms", request);
    }
}
