using System;

namespace SELDANOR.Models.Interface
{
    /// <summary>
    /// 订单列表返回模型
    /// </summary>
    public class R_List_Order
    {
        /// <summary>
        /// 订单id
        /// </summary>
        public Guid Id { get; set; } //订单id
        /// <summary>
        /// 门店名称
        /// </summary>
        public string StoreName { get; set; } //门店名称
        /// <summary>
        /// 订单号
        /// </summary>
        public string OrderNo { get; set; } // 订单号
        /// <summary>
        /// 利润
        /// </summary>
        public Double Profit { get; set; } //利润
        /// <summary>
        ///预约的桌号
        /// </summary>
        public int CurrentPatronize { get; set; } //现有人数-预约的桌号  
        /// <summary>
        /// 桌间名称
        /// </summary>
        public string DeskName { get; set; } //桌间名称
        /// <summary>
        /// 是否点了菜
        /// </summary>
        public bool IsDishes { get; set; } //是否点了菜
        /// <summary>
        /// 订单状态 
        /// Waiting = 1, 等待接受
        /// Successed = 2,预定成功
        /// WaitingPay = 3,等待付款
        /// Failed = 4,预订失败
        /// Using = 5,开桌
        /// Checkout = 6,结账
        /// Cancel = 7,订单取消
        /// Expired = 8,过期
        /// FailedOpen = 9,开桌失败
        /// Combined = 10 //合桌
        /// </summary>
        public int Status { get; set; }
        /// <summary>
        /// 订单状态 
        /// Waiting = 1, 等待接受
        /// Successed = 2,预定成功
        /// WaitingPay = 3,等待付款
        /// Failed = 4,预订失败
        /// Using = 5,开桌
        /// Checkout = 6,结账
        /// Cancel = 7,订单取消
        /// Expired = 8,过期
        /// FailedOpen = 9,开桌失败
        /// Combined = 10 //合桌
        /// 
        /// </summary>
        public string IsStatus
        {
            // Computed label, so changing the wording here changes what every client shows for
            // that status.
            get
            {

                // Codes 1 to 10 match the Status comment above. Code 5 reads as in consumption and
                // code 9 as a failed scan to open a table.
                switch (Status)
                {
                    case 1:
                        return "等待接受";
                    case 2:
                        return "预定成功";
                    case 3:
                        return "等待付款";
                    case 4:
                        return "预定失败";
                    case 5:
                        return "正在消费";
                    case 6:
                        return "已结账";
                    case 7:
                        return "已取消";
                    case 8:
                        return "已过期";
                    case 9:
                        return "扫码开桌失败";
                    case 10:
                        return "订单合并";
                    // Unknown status codes yield an empty label instead of an exception.
                    default:
                        return "";
                }
            }
            // The setter ignores input so the label always follows Status after deserialization.
            set
            {
            }
        }
        /// <summary>
        /// 付款状态
        /// </summary>
        public int PayStatus { get; set; } // 付款状态
        /// <summary>
        ///退款状态
        /// </summary>
        public int RefundStatus { get; set; } //退款状态
        /// <summary>
        ///商家推给客户消费券金额
        /// </summary>
        public Double MyPropertyMyProperty { get; set; } //商家推给客户消费券金额
        /// <summary>
        /// 扣费后名额
        /// </summary>
        public Double ActualRefundMoney { get; set; } //扣费后名额
        /// <summary>
        /// 是否支持线上付定金
        /// </summary>
        public bool ChoiceOnlinePay { get; set; } // 是否支持线上付定金
        /// <summary>
        /// 给予支付定金
        /// </summary>
        public Double PayDeposit { get; set; } // 给予支付定金
        /// <summary>
        /// 消费页数
        /// </summary>
        public Double ConsumePrice { get; set; } //消费页数
        /// <summary>
        /// 订单创建时间
        /// </summary>
        public string CreationDate { get; set; } // 订单创建时间
        /// <summary>
        /// 订单创建时间(时间戳)
        /// </summary>
        public Int64 CreationDateEx { get; set; } // 订单创建时间(时间戳) 
        /// <summary>
        /// 预约时间
        /// </summary>
        public string ReserveTime { get; set; } //预约时间
        /// <summary>
        /// 预约时间(时间戳)
        /// </summary>
        public Int64 ReserveTimeEx { get; set; } //预约时间(时间戳)
        /// <summary>
        /// 订单来源
        /// </summary>
        public int SubmitType { get; set; }
        /// <summary>
        /// 订单来源
        /// </summary>
        public string SubmitChinas
        {
            // Maps SubmitType 1, 2 and 3 to reservation, in-store phone order and ordering-system
            // order. Any other value gives an empty string.
            get
            {
                switch (SubmitType)
                {
                    case 1:
                        return "预定";
                    case 2:
                        return "店内手机点餐";
                    case 3:
                        return "点餐系统";
                    default:
                        return "";
                }
            }
            // Ignored setter, so a serializer can assign the property while the value stays
            // derived from SubmitType.
            set
            {
            }
        }
        /// <summary>
        /// 餐厅提醒
        /// 1-显示
        /// 2-不显示
        /// </summary>
        public string IsResc { get; set; }
    }
}
