using System;

namespace SELDANOR.Forms.Systems
{
    /// <summary>
    /// Image entry for upload; a null Id makes the backend add a new record, and a set Id edits the
    /// existing one. Higher ShowIndex values are shown first.
    /// </summary>
    public class P_Images
    {
        /// <summary>
        /// 图片ID
        /// 该值为空时,后台会新增
        /// 该值不为空时,后台会进行修改
        /// </summary>
        public Guid? Id { get; set; } //图片库记录ID
        /// <summary>
        /// 图片标题
        /// </summary>
        public string Title { get; set; }//图片标题
        /// <summary>
        /// 图片内容
        /// </summary>
        public string Content { get; set; } //图片内容
        /// <summary>
        /// 图片播放顺序 数值大靠前 相同时间倒序
        /// </summary>
        public int ShowIndex { get; set; } //图片播放顺序 数值大靠前 相同时间倒序
        /// <summary>
        /// 图片文件
        /// </summary>
        public string ImgFile { get; set; } //图片路径

    }
}
