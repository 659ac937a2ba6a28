// Stand-in for the AlibabaCloud.SDK.Ocr-api20210707 package, which the registry does not serve.
using AlibabaCloud.OpenApiClient;
using AlibabaCloud.OpenApiClient.Models;
using AlibabaCloud.SDK.Ocr_api20210707.Models;

namespace AlibabaCloud.SDK.Ocr_api20210707.Models
{
    /// <summary>An image to read, by its URL.</summary>
    public abstract class RecognizeRequest
    {
        /// <summary>
        /// This stub carries only the URL; the public SDK's request can also send the image itself
        /// as a body stream.
        /// </summary>
        public string Url { get; set; }
    }

    public class RecognizeIdcardRequest : RecognizeRequest;

    public class RecognizeChinesePassportRequest : RecognizeRequest;

    public class RecognizePassportRequest : RecognizeRequest;

    public class RecognizeBusinessLicenseRequest : RecognizeRequest;

    public class RecognizeHKIdcardRequest : RecognizeRequest;

    /// <summary>
    /// The public SDK's reply body also has Code and Message, which are absent here.
    /// </summary>
    public class RecognizeResponseBody
    {
        public string RequestId { get; set; }

        /// <summary>What was read, as a JSON text.</summary>
        public string Data { get; set; }
    }
}

namespace AlibabaCloud.SDK.Ocr_api20210707
{
    public class Client(Config config) : RpcClient(config)
    {
        public Task<Response<RecognizeResponseBody>> RecognizeIdcardAsync(RecognizeIdcardRequest request) =>
            CallAsync<RecognizeResponseBody>("RecognizeIdcard", request);

        public Task<Response<RecognizeResponseBody>> RecognizeChinesePassportAsync(RecognizeChinesePassportRequest request) =>
            CallAsync<RecognizeResponseBody>("RecognizeChinesePassport", request);

        public Task<Response<RecognizeResponseBody>> RecognizePassportAsync(RecognizePassportRequest request) =>
            CallAsync<RecognizeResponseBody>("RecognizePassport", request);

        public Task<Response<RecognizeResponseBody>> RecognizeBusinessLicenseAsync(RecognizeBusinessLicenseRequest request) =>
            CallAsync<RecognizeResponseBody>("RecognizeBusinessLicense", request);

        public Task<Response<RecognizeResponseBody>> RecognizeHKIdcardAsync(RecognizeHKIdcardRequest request) =>
            CallAsync<RecognizeResponseBody>("RecognizeHKIdcard", request);
    }
}
