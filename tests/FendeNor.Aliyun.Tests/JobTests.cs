using System.Net;
using System.Net.Sockets;
using FendeNor.Aliyun.OCR;
using FendeNor.Aliyun.Ocr;
using FendeNor.Aliyun.SMS;
using FendeNor.Core;
using Microsoft.Extensions.Logging;
using Xunit;

namespace FendeNor.Aliyun.Tests;

/// <summary>Hosts the stand-in server on a free loopback port, with a folder for card files.</summary>
public sealed class ServerFixture : IDisposable
{
    public const string KeyId = "test-id", Secret = "test-secret";

    public ServerFixture()
    {
        // Binding to port 0 lets the system pick a free port; the probe is stopped so the server
        // can then take that port.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Server.Start(port);
        Endpoint = $"127.0.0.1:{port}";
        // The folder must exist before Card writes into it; Dispose deletes it with everything in
        // it.
        Directory.CreateDirectory(Cards);
    }

    /// <summary>
    /// Property initializers run before the constructor body, so Server already exists when the
    /// constructor calls Start.
    /// </summary>
    public AliyunServer.AliyunServer Server { get; } = new(KeyId, Secret);
    public string Endpoint { get; }
    /// <summary>
    /// A random folder name keeps each fixture's card files apart.
    /// </summary>
    public string Cards { get; } = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        Server.Dispose();
        Directory.Delete(Cards, true);
    }
}

public class JobTests(ServerFixture fixture) : IClassFixture<ServerFixture>
{
    private OCRClient Ocr() => new(new OCROptions { AccessKeyId = ServerFixture.KeyId, Secret = ServerFixture.Secret, Endpoint = fixture.Endpoint });

    /// <summary>
    /// The secret parameter lets a test sign with a key the server does not know, and the logger
    /// parameter lets a test read what the client logs.
    /// </summary>
    private SMSClient Sms(string secret = ServerFixture.Secret, ILogger logger = null) => new(new SMSOptions
    {
        AccessKeyId = ServerFixture.KeyId, Secret = secret, Endpoint = fixture.Endpoint,
        SignName = "测试签名", VerifyCodeTemplateCode = "SMS_VERIFY",
    }, logger);

    /// <summary>Writes a card file of `field: value` lines and gives its file:// URL.</summary>
    private string Card(params string[] lines)
    {
        var path = Path.Combine(fixture.Cards, Guid.NewGuid().ToString("N") + ".txt");
        File.WriteAllLines(path, lines);
        return new Uri(path).AbsoluteUri;
    }

    /// <summary>
    /// Fails with the result's Message when the call did not succeed, then unwraps the recognized
    /// data.
    /// </summary>
    private static T Read<T>(Result<OCRResponse<T>?> result)
    {
        Assert.True(result.IsSuccess, result.Message);
        return result.Value.data;
    }

    [Fact]
    public async Task IdCardFace()
    {
        var result = await Ocr().RecognizeIdCardFaceAsync(Card("name: 张三", "idNumber: 11010119900307123X"));
        // Height is the card's line count: two lines give 2.
        Assert.Equal(2, result.Value.height);
        // Width is the longest line: "idNumber: " is 10 characters plus the 18-character number,
        // giving 28.
        Assert.Equal(28, result.Value.width);
        // The card has no issueAuthority or validPeriod field, so the server files it under face.
        var face = Read(result).face.data;
        Assert.Equal(("张三", "11010119900307123X"), (face.name, face.idNumber));
    }

    [Fact]
    public async Task ChinesePassport()
    {
        var passport = Read(await Ocr().RecognizeChinesePassportAsync(Card("name: 李四", "passportNumber: E12345678")));
        Assert.Equal(("李四", "E12345678"), (passport.name, passport.passportNumber));
    }

    [Fact]
    public async Task InternationalPassport()
    {
        var passport = Read(await Ocr().RecognizeInternationalPassportAsync(Card("nameEn: JOHN SMITH", "nationality: GBR")));
        Assert.Equal(("JOHN SMITH", "GBR"), (passport.nameEn, passport.nationality));
    }

    [Fact]
    public async Task BusinessLicense()
    {
        var licence = Read(await Ocr().RecognizeBusinessLicenseAsync(Card("companyName: 某某有限公司", "creditCode: 91110000123456789X")));
        Assert.Equal(("某某有限公司", "91110000123456789X"), (licence.companyName, licence.creditCode));
    }

    [Fact]
    public async Task HKIdCard()
    {
        var card = Read(await Ocr().RecognizeHKIdCardAsync(Card("nameCn: 陳大文", "idNumber: A123456(7)")));
        Assert.Equal(("陳大文", "A123456(7)"), (card.nameCn, card.idNumber));
    }

    [Fact]
    public async Task OcrOnAnUnloadableUrlFails()
    {
        // A missing file makes the server reply UrlNotLoaded, which the client turns into
        // ExternalServiceError with a fixed message and no value.
        var result = await Ocr().RecognizeIdCardFaceAsync(new Uri(Path.Combine(fixture.Cards, "missing.txt")).AbsoluteUri);
        Assert.Equal((ResultCode.ExternalServiceError, "身份证识别失败"), (result.Code, result.Message));
        Assert.Null(result.Value);
    }

    [Fact]
    public async Task SendsVerifyCodeWithConfiguredTemplateAndLogsReply()
    {
        var logger = new ListLogger();
        // The two-argument overload must use the configured SMS_VERIFY template, as the next
        // assertion checks.
        Assert.True(await Sms(logger: logger).TrySendAsync("13800000001", "{\"code\":\"1234\"}"));
        Assert.Contains(fixture.Server.Outbox, m => (m.PhoneNumbers, m.TemplateCode, m.TemplateParam) == ("13800000001", "SMS_VERIFY", "{\"code\":\"1234\"}"));
        // The client must log the server's reply under the sms category with its OK code.
        Assert.Contains(logger.Lines, l => l.Contains("[sms]") && l.Contains("code:OK"));
    }

    [Fact]
    public async Task SendsWithCallersTemplate()
    {
        // Template code goes second and the JSON parameter third.
        Assert.True(await Sms().TrySendAsync("13800000002", "SMS_NOTICE", "{\"name\":\"张三\"}"));
        Assert.Contains(fixture.Server.Outbox, m => (m.PhoneNumbers, m.TemplateCode, m.TemplateParam) == ("13800000002", "SMS_NOTICE", "{\"name\":\"张三\"}"));
    }

    [Fact]
    public async Task SmsToMalformedNumberIsNotSent()
    {
        // Seven digits fail the server's eleven-digit check, so the message is rejected and never
        // reaches the Outbox.
        Assert.False(await Sms().TrySendAsync("1380000", "{\"code\":\"1234\"}"));
        Assert.DoesNotContain(fixture.Server.Outbox, m => m.PhoneNumbers == "1380000");
    }

    [Fact]
    public async Task SmsWithWrongSecretIsNotSent()
    {
        // A wrong secret makes the signature mismatch, so the server refuses the call before
        // looking at the message.
        Assert.False(await Sms(secret: "wrong").TrySendAsync("13800000003", "{\"code\":\"1234\"}"));
        Assert.DoesNotContain(fixture.Server.Outbox, m => m.PhoneNumbers == "13800000003");
    }

    /// <summary>
    /// Keeps each formatted message; every level is enabled and scopes are ignored.
    /// </summary>
    private class ListLogger : ILogger
    {
        public List<string> Lines { get; } = [];
        public IDisposable BeginScope<TState>(TState state) => null;
        public bool IsEnabled(LogLevel logLevel) => true;

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter) =>
            Lines.Add(formatter(state, exception));
    }
}
