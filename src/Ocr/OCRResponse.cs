namespace FendeNor.Aliyun.OCR
{
    /// <summary>
    /// OCR响应结果
    /// </summary>
    public class OCRResponse<T>
    {
        /// <summary>
        /// 图片高度
        /// </summary>
        public decimal? height { get; set; }
        /// <summary>
        /// 源图像高度
        /// </summary>
        public decimal? orgHeight { get; set; }
        /// <summary>
        /// 源图像宽度
        /// </summary>
        public decimal? orgWidth { get; set; }
        /// <summary>
        /// 图片宽度
        /// </summary>
        public decimal? width { get; set; }

        /// <summary>
        /// 结果
        /// </summary>
        public T data { get; set; }
    }
}
