using System;

namespace SELDANOR.Models.Interface
{
    /// <summary>
    /// 门店--桌类型 列表
    /// </summary>
    public class R_List_DeskType
    {
        /// <summary>
        /// 桌类型Id
        /// </summary>
        public Guid Id { get; set; } //桌类型Id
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
