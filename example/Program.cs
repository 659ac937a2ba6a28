// dotnet run --project example -- ocr <idcard|chinese-passport|passport|business-license|hk-idcard> <url>
// dotnet run --project example -- sms <phone> <templateParam> [templateCode]
// Endpoint and keys come from ALIYUN_ENDPOINT, ALIYUN_KEY_ID, ALIYUN_KEY_SECRET, ALIYUN_SIGN_NAME and
// ALIYUN_VERIFY_TEMPLATE.
using FendeNor.Aliyun.OCR;
using FendeNor.Aliyun.Ocr;
using FendeNor.Aliyun.SMS;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

using var loggerFactory = LoggerFactory.Create(builder => builder.AddConsole());
var logger = loggerFactory.CreateLogger("example");
// Gives null for a variable that is not set, and that null goes into the options.
string Env(string name) => Environment.GetEnvironmentVariable(name);

// Any first argument other than ocr takes the SMS branch.
if (args[0] == "ocr")
{
    var client = new OCRClient(new OCROptions
    {
        AccessKeyId = Env("ALIYUN_KEY_ID"), Secret = Env("ALIYUN_KEY_SECRET"), Endpoint = Env("ALIYUN_ENDPOINT"),
    }, logger);
    // Typed as object so that each recognizer's differently typed result can go to one serializer;
    // an unknown document name throws before any call is made.
    object result = args[1] switch
    {
        "idcard" => await client.RecognizeIdCardFaceAsync(args[2]),
        "chinese-passport" => await client.RecognizeChinesePassportAsync(args[2]),
        "passport" => await client.RecognizeInternationalPassportAsync(args[2]),
        "business-license" => await client.RecognizeBusinessLicenseAsync(args[2]),
        "hk-idcard" => await client.RecognizeHKIdCardAsync(args[2]),
        _ => throw new ArgumentException($"Unknown document: {args[1]}"),
    };
    // Prints the whole result, with IsSuccess, Code and Message as well as Value.
    Console.WriteLine(JsonConvert.SerializeObject(result, Formatting.Indented));
}
else
{
    var client = new SMSClient(new SMSOptions
    {
        AccessKeyId = Env("ALIYUN_KEY_ID"), Secret = Env("ALIYUN_KEY_SECRET"), Endpoint = Env("ALIYUN_ENDPOINT"),
        SignName = Env("ALIYUN_SIGN_NAME"), VerifyCodeTemplateCode = Env("ALIYUN_VERIFY_TEMPLATE"),
    }, logger);
    // With a fourth argument, args[3] is the template code and goes second, ahead of args[2] as
    // the parameter; otherwise the configured verification template is used.
    var sent = args.Length > 3 ? await client.TrySendAsync(args[1], args[3], args[2]) : await client.TrySendAsync(args[1], args[2]);
    // In the shown tests, a rejected message gives false rather than an exception.
    Console.WriteLine(sent ? "sent" : "not sent");
}
