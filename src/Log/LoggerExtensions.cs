using Microsoft.Extensions.Logging;

namespace FendeNor.Log;

/// <summary>
/// 日志扩展方法
/// </summary>
public static class LoggerExtensions
{
    /// <summary>
    /// 以 Information 级别记录某一分类的消息
    /// </summary>
    public static void LogCustom(this ILogger logger, string message, string category) =>
        logger.LogInformation("[{Category}] {Message}", category, message);
}
