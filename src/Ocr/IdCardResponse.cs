namespace FendeNor.Aliyun.OCR
{
    /// <summary>
    /// 身份证响应结果
    /// </summary>
    public class IdCardResponse
    {
        /// <summary>
        /// 身份证正面
        /// </summary>
        public IdCardFaceResponse face { get; set; }

        /// <summary>
        /// 身份证反面
        /// </summary>
        public IdCardBackInfoResponse back { get; set; }
    }
    /// <summary>
    ///     Address：地址，配置项字段，IdNumber：公民身份号码，配置项字段，Name：姓名，配置项字段，
    ///     Ethnicity：民族，配置项字段，BirthDate：出生日期，配置项字段，Sex：性别，配置项字段
    /// </summary>
    public class IdCardFaceResponse
    {
        /// <summary>
        /// 正面信息
        /// </summary>
        public IdCardFaceInfo data { get; set; }
    }

    /// <summary>
    /// 身份证反面信息返回
    /// </summary>
    public class IdCardBackInfoResponse
    {
        /// <summary>
        /// 反面信息
        /// </summary>
        public IdCardBackInfo data { get; set; }
    }

    /// <summary>
    ///     AuthorityName：签发机关，配置项字段，ValidDate：有效期限，配置项字段
    /// </summary>
    public class IdCardBackInfo
    {
        /// <summary>
        /// 签发机关
        /// </summary>
        public string issueAuthority { get; set; }

        /// <summary>
        /// 有效期限
        /// </summary>
        public string validPeriod { get; set; }
    }

    /// <summary>
    /// 身份份正面信息
    /// </summary>
    public class IdCardFaceInfo
    {
        /// <summary>
        /// 姓名
        /// </summary>
        public string  name { get; set; }

        /// <summary>
        /// 民族
        /// </summary>
        public string  ethnicity { get; set; }

        /// <summary>
        /// 出身日期
        /// </summary>
        public string  birthDate { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        public string  address { get; set; }

        /// <summary>
        /// 身份证号
        /// </summary>
        // ReSharper disable once InconsistentNaming
        public string  idNumber { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        public string  sex { get; set; }
    }
}
