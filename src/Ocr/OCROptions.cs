namespace FendeNor.Aliyun.OCR
{
    /// <summary>
    /// Holds the access key and secret used to call the recognition service; Endpoint should name a
    /// regional host such as the ones listed below.
    /// </summary>
    public class OCROptions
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
        /// API接入点
        /// 上海 ocr.cn-shanghai.aliyuncs.com
        /// 杭州 ocr.cn-hangzhou.aliyuncs.com
        /// 深圳 ocr.cn-shenzhen.aliyuncs.com
        /// 成都 ocr.cn-chengdu.aliyuncs.com 
        /// </summary>
        public string Endpoint { get; set; }
    }
} 
