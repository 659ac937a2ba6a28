// Stand-in for the AlibabaCloud.OpenApiClient package, which the registry does not serve. It signs
// each call with the secret and POSTs it, form-encoded, to http://{Endpoint}/ (see shared DESIGN.md).
using System.Security.Cryptography;
using System.Text;
using AlibabaCloud.OpenApiClient.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AlibabaCloud.OpenApiClient.Models
{
    public class Config
    {
        public string AccessKeyId { get; set; }
        public string AccessKeySecret { get; set; }

        /// <summary>host:port of the service.</summary>
        public string Endpoint { get; set; }
    }
}

namespace AlibabaCloud.OpenApiClient
{
    /// <summary>A reply of the service, parsed from its JSON.</summary>
    public class Response<TBody>
    {
        public TBody Body { get; set; }
    }

    /// <summary>Thrown on a non-2xx reply; carries the reply's Code and Message.</summary>
    public class ServiceException(string code, string message) : Exception($"{code}: {message}")
    {
        public string Code { get; } = code;
    }

    /// <summary>Sends one action with a request's properties as fields.</summary>
    public class RpcClient(Config config)
    {
        private static readonly HttpClient Http = new();

        protected async Task<Response<TBody>> CallAsync<TBody>(string action, object request)
        {
            var fields = new Dictionary<string, string> { ["Action"] = action, ["AccessKeyId"] = config.AccessKeyId };
            foreach (var property in request.GetType().GetProperties())
            {
                if (property.GetValue(request) is { } value)
                {
                    fields[property.Name] = value.ToString();
                }
            }

            fields["Signature"] = Sign(fields, config.AccessKeySecret);
            var reply = await Http.PostAsync($"http://{config.Endpoint}/", new FormUrlEncodedContent(fields));
            var json = await reply.Content.ReadAsStringAsync();
            if (!reply.IsSuccessStatusCode)
            {
                var error = JObject.Parse(json);
                throw new ServiceException((string)error["Code"], (string)error["Message"]);
            }

            return new Response<TBody> { Body = JsonConvert.DeserializeObject<TBody>(json) };
        }

        /// <summary>
        /// Base64 of HMAC-SHA1, keyed with the secret, over every field but Signature as name=value
        /// pairs sorted by name and joined with &amp;.
        /// </summary>
        public static string Sign(IEnumerable<KeyValuePair<string, string>> fields, string secret)
        {
            var text = string.Join("&", fields.Where(f => f.Key != "Signature")
                .OrderBy(f => f.Key, StringComparer.Ordinal).Select(f => $"{f.Key}={f.Value}"));
            return Convert.ToBase64String(HMACSHA1.HashData(Encoding.UTF8.GetBytes(secret), Encoding.UTF8.GetBytes(text)));
        }
    }
}
