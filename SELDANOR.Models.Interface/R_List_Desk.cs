using System;


namespace SELDANOR.Models.Interface
{
    /// <summary>
    /// 门店--桌况 列表
    /// </summary>
    public class R_List_Desk
    {
        /// <summary>
        /// ID
        /// </summary>
        public Guid Id { get; set; }//ID
        /// <summary>
        /// 桌子名称
        /// </summary>
        public string DeskName { get; set; }// 桌子名称
        /// <summary>
        /// 桌子编号
        /// </summary>
        public string DeskNo { get; set; }//桌子编号
        /// <summary>
        /// 桌子状态
        /// Free = 1,
        /// Reserve = 2,
        /// Mark = 3,
        /// ToBeCleared = 4,
        /// Occupy= 5
        /// </summary>
        public int Status { get; set; } // 桌子状态 Free = 1, Reserve = 2, Mark = 3,ToBeCleared = 4,Occupy= 5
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
        /// 桌类型
        /// </summary>
        public string TypeName { get; set; } // 桌类型
        /// <summary>
        /// 桌类型Id
        /// </summary>
        public Guid TypeId { get; set; } // 桌类型Id
        /// <summary>
        /// 备注
        /// </summary>
        public string Memo { get; set; }//备忘录
        /// <summary>
        /// 桌子占用订单号
        /// </summary>
        public string OrderNo { get; set; } // 桌子占用订单号
        /// <summary>
        /// 预约数量
        /// </summary>
        public int ReserveCount { get; set; } // 预约数量
    }
}
