namespace FendeNor.Aliyun.OCR
{
    /// <summary>
    ///     Birth：出生日期，FirstIssueDate：首次签发日期，Number：证件号码，IssueCode：签发地代码，IssueDate：签发日期，
    ///     NameCn：中文姓名_汉字，NameCode：姓名代码，NameEn：姓名_英文，Sex：性别
    /// </summary>
    public class HKIdCardResponse
    {
        /// <summary>
        /// 出生日期
        /// </summary>
        public string birthDate { get; set; }

        /// <summary>
        /// 首次签发日期
        /// </summary>
        public string firstIssuedDate { get; set; }

        /// <summary>
        /// 证件号码
        /// </summary>
        // ReSharper disable once InconsistentNaming
        public string idNumber { get; set; }

        /// <summary>
        /// 签发地代码
        /// </summary>
        public string issuedCode { get; set; }

        /// <summary>
        /// 签发日期
        /// </summary>
        public string issuedDate { get; set; }

        /// <summary>
        /// 中文姓名，汉字
        /// </summary>
        public string nameCn { get; set; }

        /// <summary>
        /// 姓名代码
        /// </summary>
        public string nameCode { get; set; }

        /// <summary>
        /// 英文姓名
        /// </summary>
        public string nameEn { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        public string sex { get; set; }
    }
} 
