namespace FendeNor.Core;

/// <summary>
/// 结果代码
/// </summary>
public enum ResultCode
{
    /// <summary>
    /// 成功
    /// </summary>
    Success = 0,

    /// <summary>
    /// 外部服务调用失败
    /// </summary>
    ExternalServiceError = 1,
}
