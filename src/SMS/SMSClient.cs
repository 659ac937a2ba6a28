/*
 * Sends SMS through the Alibaba Cloud Dysmsapi SendSms call and reports the outcome as a bool
 * instead of throwing. Each overload builds a new client from the stored options, sends one
 * request, and counts only a response code of "OK" as success. A missing body, any other code, or
 * any exception is logged with the phone, sign name, template code and parameters, and the method
 * returns false.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Threading.Tasks;
using AlibabaCloud.SDK.Dysmsapi20170525.Models;
using FendeNor.Log;

namespace FendeNor.Aliyun.SMS
{
    using SMS = AlibabaCloud.SDK.Dysmsapi20170525;

    public class SMSClient
    {
        private readonly SMSOptions _options;
        private readonly ILogger _logger;

        /// <summary>
        /// The logger may be null, in which case every logging call is skipped.
        /// </summary>
        public SMSClient(SMSOptions options, ILogger? logger = null)
        {
            _options = options;
            _logger = logger;
        }


        public async Task<bool> TrySendAsync(string phone, string templateParam)
        {
            try
            {
                // A new client is built on every call, so the options are the only state shared
                // between sends.
                var client = new SMS.Client(new AlibabaCloud.OpenApiClient.Models.Config
                {
                    AccessKeyId = _options.AccessKeyId,
                    AccessKeySecret = _options.Secret,
                    Endpoint = _options.Endpoint
                });
                var request = new SendSmsRequest
                {
                    PhoneNumbers = phone,
                    SignName = _options.SignName,
                    TemplateCode = _options.VerifyCodeTemplateCode,
                    TemplateParam = templateParam
                };
                var result = await client.SendSmsAsync(request);
                // Throwing here sends a missing response body into the catch below, which logs it
                // and returns false.
                if (result?.Body == null)
                {
                    throw new Exception("获取返回内容失败");
                }

                // Every response is logged, including failures, because this runs before the code
                // is checked.
                _logger?.LogCustom($"phone:{phone} templateParam:{templateParam} --> code:{result.Body.Code} msg:{result.Body.Message}", "sms");

                // The comparison ignores case, so a code of "ok" also counts as success.
                if ("OK".Equals(result.Body.Code, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }

                // A non-OK code becomes an exception carrying the service message, so the catch
                // logs it like any other failure.
                throw new Exception($"短信发送失败:{result.Body.Message}");
            }
            catch (Exception ex)
            {
                _logger?.LogError(ex, "短信发生异常:{phone},{signName},{templateCode},{templateParam}", phone, _options.SignName, _options.VerifyCodeTemplateCode, templateParam);
                return false;
            }
        }


        /// <summary>
        /// Works like the overload above, but the caller supplies the template code and only
        /// failures are logged.
        /// </summary>
        public async Task<bool> TrySendAsync(string phone, string templateCode, string templateParam)
        {
            try
            {
                var client = new SMS.Client(new AlibabaCloud.OpenApiClient.Models.Config
                {
                    AccessKeyId = _options.AccessKeyId,
                    AccessKeySecret = _options.Secret,
                    Endpoint = _options.Endpoint
                });
                var request = new SendSmsRequest
                {
                    PhoneNumbers = phone,
                    SignName = _options.SignName,
                    TemplateCode = templateCode,
                    TemplateParam = templateParam
                };
                var result = await client.SendSmsAsync(request);
                if (result?.Body == null)
                {
                    throw new Exception("获取返回内容失败");
                }

                if ("OK".Equals(result.Body.Code, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }

                throw new Exception($"短信发送失败:{result.Body.Message}");
            }
            catch (Exception ex)
            {
                _logger?.LogError(ex, "短信发生异常:{phone},{signName},{templateCode},{templateParam}", phone, _options.SignName, templateCode, templateParam);
                return false;
            }
        }
    }
}
