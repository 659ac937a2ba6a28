namespace FendeNor.Aliyun.OCR
{
    /// <summary>
    ///     Birth：出生日期，FirstNmae：姓名拼音，IssueAddress:签发地点，Country：签发国码，Valid：有效期日期，
    ///     IssueDate：签发日期，FullName：姓名拼音，Code：机读码第2行编码，LastName：姓名拼音，ChineseName：中文姓名，
    ///     FirstName：姓名拼音，Name：姓名_MRZ，BirthPlace：出生地点，Number：证件号码，Type：证件类型，Authority：签发机关，Sex：性别(男/M-女/F)
    /// </summary>
    public class ChinesePassportResponse
    {
        /// <summary>
        /// 出生日期
        /// </summary>
        public string birthDate { get; set; }

        /// <summary>
        /// 出生地点
        /// </summary>
        public string birthPlace { get; set; }

        /// <summary>
        /// 签发国码
        /// </summary>
        public string countryCode { get; set; }

        /// <summary>
        /// 签发机关
        /// </summary>
        public string issueAuthority { get; set; }

        /// <summary>
        /// 签发日期
        /// </summary>
        public string issueDate { get; set; }

        /// <summary>
        /// 签发地点
        /// </summary>
        public string issuePlace { get; set; }

        /// <summary>
        /// 机读码
        /// </summary>
        public string mrzLine1 { get; set; }

        /// <summary>
        /// 机读码
        /// </summary>
        public string mrzLine2 { get; set; }

        /// <summary>
        /// MRZ姓名
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 姓名拼音
        /// </summary>
        public string nameEn { get; set; }

        /// <summary>
        /// 国籍
        /// </summary>
        public string nationality { get; set; }

        /// <summary>
        /// 证件号码
        /// </summary>
        public string passportNumber { get; set; }

        /// <summary>
        /// 证件类型
        /// </summary>
        public string passportType { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        public string sex { get; set; }

        /// <summary>
        /// 有效期日期
        /// </summary>
        public string validToDate { get; set; }
    }
} 
