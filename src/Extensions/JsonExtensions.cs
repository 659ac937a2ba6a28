using Newtonsoft.Json;

namespace FendeNor.Extensions;

/// <summary>
/// JSON 扩展方法
/// </summary>
public static class JsonExtensions
{
    /// <summary>
    /// 将 JSON 文本反序列化为 T
    /// </summary>
    public static T DeserializeJson<T>(this string json) => JsonConvert.DeserializeObject<T>(json);
}
