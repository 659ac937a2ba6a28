/*
 * Wraps the Alibaba Cloud OCR SDK so callers can pass an image URL for an identity card, a
 * passport, a business licence or a Hong Kong identity card and get back a typed Result. Each
 * recognize method builds a new SDK client from the stored options and sends a request that
 * carries only the URL. It then deserializes the JSON string in the response body's Data field
 * into an OCRResponse of the matching type. Exceptions are logged through the optional logger and
 * returned as an ExternalServiceError failure instead of being thrown.
 */
using System;
using System.Threading.Tasks;
using AlibabaCloud.OpenApiClient.Models;
using AlibabaCloud.SDK.Ocr_api20210707;
using AlibabaCloud.SDK.Ocr_api20210707.Models;
using Microsoft.Extensions.Logging;
using FendeNor.Aliyun.OCR;
using FendeNor.Core;
using FendeNor.Extensions;

namespace FendeNor.Aliyun.Ocr;

public class OCRClient
{
    /// <summary>
    /// Supplies the key id, secret and endpoint, read again on every CreateClient call.
    /// </summary>
    private readonly OCROptions _options;
    /// <summary>
    /// May be null; each log call uses the null-conditional operator, so without a logger, errors
    /// are only reported through the returned Result.
    /// </summary>
    private readonly ILogger? _logger;

    public OCRClient(OCROptions options, ILogger? logger = null)
    {
        _options = options;
        _logger = logger;
    }

    public Client CreateClient()
    {
        // A new client is built for each call rather than cached, so every recognize method
        // constructs its own.
        var config = new Config
        {
            AccessKeyId = _options.AccessKeyId,
            AccessKeySecret = _options.Secret,
            Endpoint = _options.Endpoint ?? "ocr-api.cn-hangzhou.aliyuncs.com",
        };
        return new Client(config);
    }

    /// <summary>
    /// 身份证识别：提供身份证图片的URL地址，进行图片内容解析
    /// </summary>
    /// <param name="url"></param>
    /// <returns></returns>
    public async Task<Result<OCRResponse<IdCardResponse>?>> RecognizeIdCardFaceAsync(string url)
    {
        try
        {
            var request = new RecognizeIdcardRequest
            {
                Url = url
            };
            var response = await CreateClient().RecognizeIdcardAsync(request);
            // If either Body or Data is null, the chain yields null and the method still returns
            // Success with a null value, so callers must check the value as well as the success
            // flag.
            var dataJson = response.Body?.Data;
            // Data is a JSON string rather than an object, hence this second parsing step;
            // anything it throws lands in the catch below as a service failure.
            return Result.Success(dataJson?.DeserializeJson<OCRResponse<IdCardResponse>>());
        }
        catch (Exception e)
        {
            _logger?.LogError(e, "身份证识别失败");
            // The exception detail goes only to the log; the Result carries just the fixed code
            // and message.
            return Result.Failure<OCRResponse<IdCardResponse>?>(ResultCode.ExternalServiceError, "身份证识别失败");
        }
    }

    /// <summary>
    /// 护照识别：提供中国大陆护照的URL地址，进行图片内容解析
    /// </summary>
    /// <param name="url"></param>
    /// <returns></returns>
    public async Task<Result<OCRResponse<ChinesePassportResponse>?>> RecognizeChinesePassportAsync(string url)
    {
        try
        {
            var request = new RecognizeChinesePassportRequest
            {
                Url = url
            };
            var response = await CreateClient().RecognizeChinesePassportAsync(request);
            var dataJson = response.Body?.Data;
            return Result.Success(dataJson?.DeserializeJson<OCRResponse<ChinesePassportResponse>>());
        }
        catch (Exception e)
        {
            _logger?.LogError(e, "护照识别失败");
            return Result.Failure<OCRResponse<ChinesePassportResponse>?>(ResultCode.ExternalServiceError, "护照识别失败");
        }
    }

    /// <summary>
    /// 护照OCR服务将识别出的护照信息采用结构化的方式返回。
    /// 目前该服务支持识别国外护照
    /// </summary>
    /// <param name="url"></param>
    /// <returns></returns>
    public async Task<Result<OCRResponse<InternationalPassportResponse>?>> RecognizeInternationalPassportAsync(
        string url)
    {
        try
        {
            var request = new RecognizePassportRequest
            {
                Url = url
            };
            // Uses the SDK's general passport call, unlike the mainland-specific call in the
            // method above.
            var response = await CreateClient().RecognizePassportAsync(request);
            var dataJson = response.Body?.Data;
            return Result.Success(dataJson?.DeserializeJson<OCRResponse<InternationalPassportResponse>>());
        }
        catch (Exception e)
        {
            // Shares its log and failure text with the Chinese passport method, so the message
            // alone does not tell the two apart.
            _logger?.LogError(e, "护照识别失败");
            return Result.Failure<OCRResponse<InternationalPassportResponse>?>(ResultCode.ExternalServiceError,
                "护照识别失败");
        }
    }

    /// <summary>
    /// 营业执照识别：提供营业执照图片的URL地址，进行图片内容解析
    /// </summary>
    /// <param name="url"></param>
    /// <returns></returns>
    public async Task<Result<OCRResponse<BusinessLicenseResponse>?>> RecognizeBusinessLicenseAsync(string url)
    {
        try
        {
            var request = new RecognizeBusinessLicenseRequest
            {
                Url = url
            };
            var response = await CreateClient().RecognizeBusinessLicenseAsync(request);
            var dataJson = response.Body?.Data;
            return Result.Success(dataJson?.DeserializeJson<OCRResponse<BusinessLicenseResponse>>());
        }
        catch (Exception e)
        {
            _logger?.LogError(e, "营业执照识别失败");
            return Result.Failure<OCRResponse<BusinessLicenseResponse>?>(ResultCode.ExternalServiceError,
                "营业执照识别失败");
        }
    }

    /// <summary>
    /// 香港身份证识别：提供香港身份证图片的URL地址，进行图片内容解析
    /// </summary>
    /// <param name="url"></param>
    /// <returns></returns>
    public async Task<Result<OCRResponse<HKIdCardResponse>?>> RecognizeHKIdCardAsync(string url)
    {
        try
        {
            var request = new RecognizeHKIdcardRequest
            {
                Url = url
            };
            // Follows the same request, parse and failure path as the other methods; only the SDK
            // call and the target type differ.
            var response = await CreateClient().RecognizeHKIdcardAsync(request);
            var dataJson = response.Body?.Data;
            return Result.Success(dataJson?.DeserializeJson<OCRResponse<HKIdCardResponse>>());
        }
        catch (Exception e)
        {
            _logger?.LogError(e, "香港身份证识别失败");
            return Result.Failure<OCRResponse<HKIdCardResponse>?>(ResultCode.ExternalServiceError, "香港身份证识别失败");
        }
    }
}
