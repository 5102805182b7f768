using System;
using System.Collections.Generic;

namespace SELDANOR.Models.Interface
{
    /// <summary>
    /// 门店--桌子预约情况 列表
    /// </summary>
    public class R_List_DeskReserveCase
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
        /// 7天预约数
        /// </summary>
        public List<DeskOrder> OrderInfo { get; set; } //预约相关
    }
    /// <summary>
    /// One reservation on a desk; RTime is display text and RTimeEx is the same moment as a
    /// timestamp.
    /// </summary>
    public class DeskOrder
    {
        /// <summary>
        /// 订单Id
        /// </summary>
        public Guid OrderId { get; set; }
        /// <summary>
        /// 订单编号
        /// </summary>
        public string OrderNo { get; set; }//订单编号
        /// <summary>
        /// 订单人数
        /// </summary>
        public int ReserveCount { get; set; }//订单人数
        /// <summary>
        /// 订单状态
        /// </summary>
        public int OrderStatus { get; set; }//订单状态
        /// <summary>
        /// 预约时间（文本）
        /// </summary>
        public string RTime { get; set; }//预约时间
        /// <summary>
        /// 预约时间(时间戳)
        /// </summary>
        public Int64 RTimeEx { get; set; }//预约时间
    }
}
