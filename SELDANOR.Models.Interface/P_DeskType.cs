using System;

namespace SELDANOR.Models.Interface
{
    /// <summary>
    /// 模型-添加桌类型参数
    /// </summary>
    public class P_DeskType
    {
        /// <summary>
        /// 门店id
        /// </summary>
        public Guid StoreId { get; set; }  //门店id
        /// <summary>
        /// 桌类型名称
        /// </summary>
        public string TypeName { get; set; }//桌类型名称
        /// <summary>
        /// App 是否展示该餐桌
        /// </summary>
        public bool AppDisplay { get; set; }// App 是否展示该餐桌
        /// <summary>
        /// 是否开
        /// </summary>
        public bool Active { get; set; } //是否开
        /// <summary>
        /// 备忘录
        /// </summary>
        public string Memo { get; set; } //备忘录
    }
}
