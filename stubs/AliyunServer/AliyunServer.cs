// Stand-in for the Aliyun OCR and SMS services, which this machine cannot reach. It checks the key
// id and signature of each call, reads the "image" at Url (a text file of `field: value` lines) for
// the OCR actions, and checks and records each text message (see shared DESIGN.md).
using System.Net;
using System.Text.RegularExpressions;
using System.Web;
using AlibabaCloud.OpenApiClient;
using Newtonsoft.Json.Linq;

namespace AliyunServer;

/// <summary>A text message that SendSms accepted.</summary>
public record SentSms(string PhoneNumbers, string SignName, string TemplateCode, string TemplateParam, string BizId);

public class AliyunServer(string keyId, string keySecret) : IDisposable
{
    private static readonly HttpClient Http = new();
    private readonly HttpListener _listener = new();

    /// <summary>Every message sent, in order.</summary>
    public List<SentSms> Outbox { get; } = [];

    public void Start(int port)
    {
        _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        _listener.Start();
        _ = Task.Run(async () =>
        {
            while (_listener.IsListening)
            {
                var context = await _listener.GetContextAsync();
                _ = Task.Run(() => ReplyAsync(context));
            }
        });
    }

    private async Task ReplyAsync(HttpListenerContext context)
    {
        using var reader = new StreamReader(context.Request.InputStream);
        var form = HttpUtility.ParseQueryString(await reader.ReadToEndAsync());
        var fields = form.AllKeys.Select(k => KeyValuePair.Create(k, form[k])).ToList();
        var (status, reply) = form["AccessKeyId"] != keyId ? Error(403, "UnknownKeyId", "No such access key id")
            : form["Signature"] != RpcClient.Sign(fields, keySecret) ? Error(403, "BadSignature", "The signature does not match")
            : form["Action"] == "SendSms" ? (200, SendSms(form["PhoneNumbers"], form["SignName"], form["TemplateCode"], form["TemplateParam"]))
            : await RecognizeAsync(form["Action"], form["Url"]);
        reply["RequestId"] = Guid.NewGuid().ToString();
        context.Response.StatusCode = status;
        await using var writer = new StreamWriter(context.Response.OutputStream);
        await writer.WriteAsync(reply.ToString());
    }

    private static (int, JObject) Error(int status, string code, string message) =>
        (status, new JObject { ["Code"] = code, ["Message"] = message });

    private static readonly string[] OcrActions =
        ["RecognizeIdcard", "RecognizeChinesePassport", "RecognizePassport", "RecognizeBusinessLicense", "RecognizeHKIdcard"];

    private static async Task<(int, JObject)> RecognizeAsync(string action, string url)
    {
        if (!OcrActions.Contains(action))
        {
            return Error(400, "UnknownAction", $"No such action: {action}");
        }

        string text;
        try
        {
            text = url.StartsWith("file://") ? await File.ReadAllTextAsync(new Uri(url).LocalPath) : await Http.GetStringAsync(url);
        }
        catch (Exception e)
        {
            return Error(400, "UrlNotLoaded", $"Cannot load {url}: {e.Message}");
        }

        var lines = text.TrimEnd().Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
        var fields = new JObject();
        foreach (Match match in lines.Select(l => Regex.Match(l, @"^\s*(\w+)\s*:\s*(.*?)\s*$")).Where(m => m.Success))
        {
            fields[match.Groups[1].Value] = match.Groups[2].Value;
        }

        if (!fields.HasValues)
        {
            return Error(400, "NoFields", "The image has no `field: value` line");
        }

        var data = action != "RecognizeIdcard" ? fields
            : new JObject { [fields["issueAuthority"] != null || fields["validPeriod"] != null ? "back" : "face"] = new JObject { ["data"] = fields } };
        // Width and height here are the longest line's length and the line count, not pixel sizes
        // as the public service gives.
        int width = lines.Max(l => l.Length), height = lines.Length;
        var result = new JObject { ["width"] = width, ["height"] = height, ["orgWidth"] = width, ["orgHeight"] = height, ["data"] = data };
        return (200, new JObject { ["Data"] = result.ToString(Newtonsoft.Json.Formatting.None) });
    }

    private JObject SendSms(string phoneNumbers, string signName, string templateCode, string templateParam)
    {
        // Only eleven-digit numbers pass, whereas the public service also takes numbers with a
        // country code.
        var why = phoneNumbers?.Split(',').All(p => Regex.IsMatch(p, @"^\d{11}$")) != true ? $"Malformed phone numbers: {phoneNumbers}"
            : string.IsNullOrEmpty(signName) ? "SignName is empty"
            : string.IsNullOrEmpty(templateCode) ? "TemplateCode is empty"
            : !IsJsonObject(templateParam) ? $"TemplateParam is not a JSON object: {templateParam}"
            : null;
        if (why != null)
        {
            // Every refusal gets Code Rejected with status 200, where the public service gives a
            // specific code for each reason.
            return new JObject { ["Code"] = "Rejected", ["Message"] = why };
        }

        var sms = new SentSms(phoneNumbers, signName, templateCode, templateParam, Guid.NewGuid().ToString("N"));
        lock (Outbox)
        {
            Outbox.Add(sms);
        }

        Console.WriteLine(sms);
        return new JObject { ["Code"] = "OK", ["Message"] = "OK", ["BizId"] = sms.BizId };
    }

    private static bool IsJsonObject(string text)
    {
        try
        {
            return JToken.Parse(text ?? "") is JObject;
        }
        catch (Newtonsoft.Json.JsonReaderException)
        {
            return false;
        }
    }

    public void Dispose() => _listener.Close();
}
