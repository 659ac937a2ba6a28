namespace FendeNor.Aliyun.SMS
{
    /// <summary>
    /// Holds the access key and secret used to call the text-message service, with the signature and
    /// the verification-code template that every message uses.
    /// </summary>
    public class SMSOptions
    {
        /// <summary>
        /// 阿里AccessKeyId
        /// </summary>
        public string AccessKeyId { get; set; }

        /// <summary>
        /// 阿里Secret
        /// </summary>
        public string Secret { get; set; }

        /// <summary>
        /// API接入点，如 dysmsapi.aliyuncs.com
        /// </summary>
        public string Endpoint { get; set; }

        /// <summary>
        /// 短信签名
        /// </summary>
        public string SignName { get; set; }

        /// <summary>
        /// 验证码短信模板代码
        /// </summary>
        public string VerifyCodeTemplateCode { get; set; }
    }
}
