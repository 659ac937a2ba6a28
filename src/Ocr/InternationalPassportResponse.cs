namespace FendeNor.Aliyun.OCR
{
    /// <summary>
    ///     CountryCode:国家码，CpyCode：校验码，DoiDate:签发日期，Surname：姓，DobYmd：出生日期，
    ///     Country：国家，LDNumber:身份证件号，BirthplaceEn：出生地点，DoeDate：失效日期，MRZLine2：MRZ第二行，
    ///     MRZLine1：MRZ第一行，IssuePlaceEn：签发地点，ExpdateDate：失效日期，BirthdayDate：出生日期，
    ///     SexCn：性别，Name：姓名_MRZ_汉字，Issue：签发机关，GivenName：名，DobDate：出生日期，IssuePlace：签发地点，
    ///     Sex：性别，Nationality：国籍，IssueAuthority：签发机关，Type：证件类型
    /// </summary>
    public class InternationalPassportResponse
    {
        /// <summary>
        /// 证件类型
        /// </summary>
        public string passportType { get; set; }

        /// <summary>
        /// 国籍
        /// </summary>
        public string nationality { get; set; }

        /// <summary>
        /// 证件号码
        /// </summary>
        public string passportNumber { get; set; }

        /// <summary>
        /// 英文姓名
        /// </summary>
        public string nameEn { get; set; }

        /// <summary>
        /// 中文姓名
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        public string sex { get; set; }

        /// <summary>
        /// 英文出生地点
        /// </summary>
        public string birthPlaceEn { get; set; }

        /// <summary>
        /// 中文出生地点
        /// </summary>
        public string birthPlace { get; set; }

        /// <summary>
        /// 签发国码
        /// </summary>
        public string country { get; set; }

        /// <summary>
        /// 失效日期
        /// </summary>
        public string validToDate { get; set; }

        /// <summary>
        /// 出生日期
        /// </summary>
        public string birthDate { get; set; }

        /// <summary>
        /// 出生日期（8位YYYYMMDD格式）
        /// </summary>
        public string birthDateYmd { get; set; }

        /// <summary>
        /// 签发日期（8位YYYYMMDD格式）
        /// </summary>
        public string issueDateYmd { get; set; }

        /// <summary>
        /// 英文签发地点
        /// </summary>
        public string issuePlaceEn { get; set; }

        /// <summary>
        /// 中文签发地点
        /// </summary>
        public string issuePlace { get; set; }

        /// <summary>
        /// 英文签发机关
        /// </summary>
        public string issueAuthorityEn { get; set; }

        /// <summary>
        /// 中文签发机关
        /// </summary>
        public string issueAuthority { get; set; }

        /// <summary>
        /// 公民身份号码
        /// </summary>
        // ReSharper disable once InconsistentNaming
        public string idNumber { get; set; }

        /// <summary>
        /// mrz第一行信息
        /// </summary>
        public string mrzLine1 { get; set; }

        /// <summary>
        /// mrz第二行信息
        /// </summary>
        public string mrzLine2 { get; set; }

        /// <summary>
        /// 姓
        /// </summary>
        public string surname { get; set; }

        /// <summary>
        /// 名
        /// </summary>
        public string givenName { get; set; }

    }
} 
