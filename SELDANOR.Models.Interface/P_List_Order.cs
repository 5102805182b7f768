using System;

namespace SELDANOR.Models.Interface
{
    /// <summary>
    /// 查询订单列表模型
    /// </summary>
    public class P_List_Order
    {
        /// <summary>
        /// 门店id
        /// </summary>
        public Guid StoreId { get; set; }// 门店id
        /// <summary>
        /// 预约时间开始时间
        /// </summary>
        public Int64? ReserveSTime { get; set; } //预约时间开始时间
        /// <summary>
        ///预约时间结束时间
        /// </summary>
        public Int64? ReserveETime { get; set; } //预约时间结束时间
        /// <summary>
        /// 交易时间开始时间
        /// </summary>
        public Int64? CreateSTime { get; set; } //交易时间开始时间
        /// <summary>
        ///交易时间结束时间
        /// </summary>
        public Int64? CreateETime { get; set; } //交易时间结束时间
        /// <summary>
        /// 付款时间开始时间
        /// </summary>
        public Int64? PaySTime { get; set; } //付款时间开始时间
        /// <summary>
        ///付款时间结束时间
        /// </summary>
        public Int64? PayETime { get; set; } //付款时间结束时间
        /// <summary>
        /// 结账时间开始时间
        /// </summary>
        public Int64? CheckoutSTime { get; set; } //结账时间开始时间
        /// <summary>
        ///结账时间结束时间
        /// </summary>
        public Int64? CheckoutETime { get; set; } //结账时间结束时间
        /// <summary>
        ///退款时间开始时间
        /// </summary>
        public Int64? RefundSTime { get; set; } //退款时间开始时间
        /// <summary>
        ///退款时间结束时间
        /// </summary>
        public Int64? RefundETime { get; set; } //退款时间结束时间
        /// <summary>
        /// 关键字
        /// </summary>
        public string Keyword { get; set; }//关键字
        /// <summary>
        /// 订单状态集合[值用,分割]
        /// </summary>
        public string Status { get; set; }//订单状态集合[值用,分割]
        /// <summary>
        /// 支付状态集合[值用,分割]
        /// </summary>
        public string PayStatus { get; set; } // 支付状态集合[值用,分割]
        /// <summary>
        ///退款状态集合[值用,分割]
        /// </summary>
        public string RefundStatus { get; set; } //退款状态集合[值用,分割]
        /// <summary>
        /// 当前页
        /// </summary>
        public int PageIndex { get; set; } // 当前页
        /// <summary>
        /// 页大小
        /// </summary>
        public int PageSize { get; set; } //页大小
    }

}
