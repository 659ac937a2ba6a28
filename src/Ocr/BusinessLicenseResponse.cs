namespace FendeNor.Aliyun.OCR
{
    /// <summary>
    ///     Res为注册时间，Type为企业类型，Name为名称，Scope为经营范围，Title为证照名称，Term为营业期限，Form为组成形式，
    ///     Number为信用代码，Capital为注册资本，LegalPerson为投资人/负责人，ValidDateBegin为有效期起始日期，Address为住址，
    ///     Date为发证日期，ValidDateEnd为有效期结束日期
    /// </summary>
    public class BusinessLicenseResponse
    {
        /// <summary>
        /// 注册时间
        /// </summary>
        // ReSharper disable once InconsistentNaming
        public string registrationDate { get; set; }

        /// <summary>
        /// 企业类型
        /// </summary>
        public string companyType { get; set; }

        /// <summary>
        /// 企业名称
        /// </summary>
        public string companyName { get; set; }

        /// <summary>
        /// 经营范围
        /// </summary>
        public string businessScope { get; set; }

        /// <summary>
        /// 证照名称
        /// </summary>
        public string title { get; set; }

        /// <summary>
        /// 有效期时间段，示例：长期有效
        /// </summary>
        public string validPeriod { get; set; }

        /// <summary>
        /// 组成形式
        /// </summary>
        public string companyForm { get; set; }

        /// <summary>
        /// 统一社会信用代码
        /// </summary>
        public string creditCode { get; set; }

        /// <summary>
        /// 注册资本
        /// </summary>
        public string registeredCapital { get; set; }

        /// <summary>
        /// 投资人/负责人
        /// </summary>
        public string legalPerson { get; set; }

        /// <summary>
        /// 有效期起始日期
        /// </summary>
        public string validFromDate { get; set; }

        /// <summary>
        /// 住所
        /// </summary>
        public string businessAddress { get; set; }

        /// <summary>
        /// 发证日期
        /// </summary>
        public string issueDate { get; set; }

        /// <summary>
        /// 有效期结束日期
        /// </summary>
        public string validToDate { get; set; }
    }
}
