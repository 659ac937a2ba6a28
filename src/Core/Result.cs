namespace FendeNor.Core;

/// <summary>
/// 操作结果：代码与消息；用 Success / Failure 创建带值的结果
/// </summary>
public class Result
{
    protected Result(ResultCode code, string message)
    {
        Code = code;
        Message = message;
    }

    /// <summary>
    /// 是否成功
    /// </summary>
    public bool IsSuccess => Code == ResultCode.Success;

    /// <summary>
    /// 结果代码
    /// </summary>
    public ResultCode Code { get; }

    /// <summary>
    /// 消息
    /// </summary>
    public string Message { get; }

    /// <summary>
    /// 成功结果
    /// </summary>
    public static Result<T> Success<T>(T value) => new(ResultCode.Success, string.Empty, value);

    /// <summary>
    /// 失败结果，不带值
    /// </summary>
    public static Result<T> Failure<T>(ResultCode code, string message) => new(code, message, default);
}

/// <summary>
/// 带值的操作结果
/// </summary>
public class Result<T> : Result
{
    internal Result(ResultCode code, string message, T value) : base(code, message)
    {
        Value = value;
    }

    /// <summary>
    /// 值
    /// </summary>
    public T Value { get; }
}
