using System;

namespace SELDANOR.Models.Interface
{
    /// <summary>
    /// 模型-添加桌况参数
    /// </summary>
    public class P_AddDesk
    {
        /// <summary>
        /// 门店id
        /// </summary>
        public Guid StoreId { get; set; } //门店id
        /// <summary>
        /// 桌况名称
        /// </summary>
        public string Name { get; set; }//桌况名称
        /// <summary>
        /// 桌子类型
        /// </summary>
        public Guid TypeId { get; set; } //桌子类型
        /// <summary>
        /// 容纳人数
        /// </summary>
        public int Capacity { get; set; }//容纳人数
        /// <summary>
        /// App 是否展示该餐桌
        /// </summary>
        public bool AppDisplay { get; set; }// App 是否展示该餐桌
        /// <summary>
        /// 是否开
        /// </summary>
        public bool Active { get; set; } //是否开
        /// <summary>
        /// 备注
        /// </summary>
        public string Intro { get; set; }//备注
    }
}
