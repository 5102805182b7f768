using System;
using System.Collections.Generic;

namespace SELDANOR.Models.Interface
{
    /// <summary>
    /// 订单详情
    /// </summary>
    public class R_OrderDetail
    {
        /// <summary>
        /// 订单id
        /// </summary>
        public Guid Id { get; set; } // 订单id
        /// <summary>
        /// 店铺id
        /// </summary>
        public Guid StoreId { get; set; } // 店铺id
        /// <summary>
        /// 门店名称
        /// </summary>
        public string StoreName { get; set; } //门店名称
        /// <summary>
        /// 利润
        /// </summary>
        public Double Profit { get; set; } //利润
        /// <summary>
        ///预约的桌号
        /// </summary>
        public int CurrentPatronize { get; set; } //现有人数-预约的桌号
        /// <summary>
        /// 门店图片
        /// </summary>
        public string ImgUrl { get; set; } //门店图片
        /// <summary>
        /// 门店名称
        /// </summary>
        public string StoreAddress { get; set; } //门店名称
        /// <summary>
        /// 订单号
        /// </summary>
        public string OrderNo { get; set; } // 订单号
        /// <summary>
        /// 用户姓名
        /// </summary>
        public string RealName { get; set; } // 用户姓名
        /// <summary>
        /// 用户手机号
        /// </summary>
        public string UserPhone { get; set; } // 用户手机号
        /// <summary>
        /// 用户备注
        /// </summary>
        public string UserMemo { get; set; } //用户备注
        /// <summary>
        /// 桌间名称
        /// </summary>
        public string DeskName { get; set; } //桌间名称
        /// <summary>
        /// 是否点了菜
        /// </summary>
        public bool IsDishes { get; set; } //是否点了菜
        /// <summary>
        /// 点单菜式
        /// </summary>
        public List<R_List_Dishes> Dishes { get; set; }
        /// <summary>
        /// 点单套餐
        /// </summary>
        public List<R_List_Meal> Meal { get; set; }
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
        public int Status { get; set; } // 订单状态 Waiting = 1(等待接受),Successed = 2(预定成功),WaitingPay = 3(等待付款),Failed = 4(预订失败),Using = 5(开桌),Checkout = 6(结账) ,Cancel = 7(订单取消),Expired = 8(过期),FailedOpen = 9(开桌失败),Combined = 10(合桌)
        /// <summary>
        /// 付款状态
        /// </summary>
        public int PayStatus { get; set; } // 付款状态
        /// <summary>
        ///退款状态
        /// </summary>
        public int RefundStatus { get; set; } //退款状态
        /// <summary>
        ///退给用户的余额
        /// </summary>
        public Double ShouldRefundMoney { get; set; } //退给用户的余额
        /// <summary>
        /// 是否支持线上付定金
        /// </summary>
        public bool ChoiceOnlinePay { get; set; } // 是否支持线上付定金
        /// <summary>
        /// 给予支付定金
        /// </summary>
        public Double PayDeposit { get; set; } // 给予支付定金
        /// <summary>
        /// 预约人数
        /// </summary>
        public int ReserveCount { get; set; } // 预约人数
        /// <summary>
        /// 预约时间
        /// </summary>
        public string ReserveTime { get; set; } //预约时间
        /// <summary>
        /// 预约时间(时间戳)
        /// </summary>
        public Int64 ReserveTimeEx { get; set; } //预约时间(时间戳)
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
        /// 经纬度 - 经度
        /// </summary>
        public Double Longitude { get; set; } // 经纬度 - 经度
        /// <summary>
        /// 经纬度 - 纬度
        /// </summary>
        public Double Latitude { get; set; } // 经纬度 - 纬度
        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; } //地址
        /// <summary>
        /// 餐桌费用
        /// </summary>
        public Double TotalConsumePrice { get; set; } //餐桌费用
        /// <summary>
        /// 定金
        /// </summary>
        public Double TotalDeposit { get; set; } //定金
        /// <summary>
        /// 订单提交类型
        /// 1.预定，这种类型用户是要到店的（套餐或菜单-->定位好餐厅 --购物车-->-默认4位餐桌-->确认订单）
        /// 2.手机点餐类型，这种类型用户是不用到店 （直接点单-->选好餐桌-->确定（不用买单））
        /// 3.服务员提交，直接在点餐机上进行操作订单（选择要集体的菜-->选择餐桌-->确认点单）
        /// </summary>
        public int SubmitType { get; set; }
        /// <summary>
        /// 订单提交类型
        /// 1.预定，这种类型用户是要到店的（套餐或菜单-->定位好餐厅 --购物车-->-默认4位餐桌-->确认订单）
        /// 2.手机点餐类型，这种类型用户是不用到店 （直接点单-->选好餐桌-->确定（不用买单））
        /// 3.服务员提交，直接在点餐机上进行操作订单（选择要集体的菜-->选择餐桌-->确认点单）
        /// </summary>
        public string SubmitChinas
        {
            // Same mapping as in R_List_Order.SubmitChinas; keep both in step when a new submit
            // type is added.
            get
            {
                // Types follow the SubmitType comment: 1 means the customer comes to the store, 2
                // means a phone order at a chosen table, 3 means a waiter enters the order.
                switch (SubmitType)
                {
                    case 1:
                        return "预定";
                    case 2:
                        return "店内手机点餐";
                    case 3:
                        return "点餐系统";
                    default:
                        // Unrecognised types display as an empty string.
                        return "";
                }
            }
            // Assignments are discarded; the text is always recomputed from SubmitType.
            set
            {
            }
        }
        /// <summary>
        /// 结账时间(文本)
        /// </summary>
        public string CheckoutTime { get; set; }
        /// <summary>
        /// 结账时间(时间戳)
        /// </summary>
        public Int64 CheckoutTimeeEx { get; set; }
    }
}
