using System;
using System.Collections.Generic;

namespace SELDANOR.Models.Interface
{
    /// <summary>
    /// Full store profile sent on update; text fields such as Province and City travel with their
    /// matching ids.
    /// </summary>
    public class P_UpdateStoreInfo
    {
        /// <summary>
        /// 门店ID
        /// </summary>
        public Guid StoreId { get; set; }//
        /// <summary>
        /// 门店类型：  KTV = 0, 餐饮 =1
        /// </summary>
        public int StoreType { get; set; }//门店类型
        /// <summary>
        /// 门店类型中文
        /// </summary>
        public string StoreTypeChians
        {
            // Read-only display text computed from StoreType; it is never stored separately.
            get
            {
                // The codes follow the StoreType comment, where 0 is KTV and 1 is catering.
                switch (StoreType)
                {
                    case 0:
                        return "KTV";
                    case 1:
                        return "餐饮";
                    // Any other code, including an unset or future one, shows as an empty string
                    // rather than throwing.
                    default:
                        return "";
                }
            }
            // The empty setter lets a serializer write the property back without error, and any
            // value it writes is dropped.
            set { }
        }
        /// 门店名称
        /// </summary>
        public string StoreName { get; set; }//门店名称
        /// <summary>
        /// 营业执照号码
        /// </summary>
        public string BusNo { get; set; }//营业执照号码
        /// <summary>
        /// 营业执照图片路径
        /// </summary>
        public string BusImg { get; set; }//营业执照图片路径
        /// <summary>
        ///  菜式，多个菜式Id用“,”分割
        /// </summary>
        public string DishesSeriesIds { get; set; }//菜式
        /// <summary>
        /// 省
        /// </summary>
        public Guid ProvinceId { get; set; }//省
        /// <summary>
        /// 省
        /// </summary>
        public string Province { get; set; }//省中文
        /// <summary>
        /// 城市
        /// </summary>
        public Guid CityId { get; set; }//城市
        /// <summary>
        /// 城市
        /// </summary>
        public string City { get; set; }//城市中文
        /// <summary>
        /// 区
        /// </summary>
        public Guid DistrictId { get; set; }//区
        /// <summary>
        /// 区
        /// </summary>
        public string District { get; set; }//区
        /// <summary>
        /// 商圈
        /// </summary>
        public Guid CircleId { get; set; }//商圈
        /// <summary>
        /// 商圈
        /// </summary>
        public string Circle { get; set; }//商圈
        /// <summary>
        /// 开始营业时间
        /// </summary>
        public string STime { get; set; }//开始营业时间
        /// <summary>
        /// 结束营业时间
        /// </summary>
        public string ETime { get; set; } //结束营业时间
        /// <summary>
        /// 押金
        /// </summary>
        public double Deposit { get; set; } //押金
        /// <summary>
        /// 备忘录
        /// </summary>
        public string Intro { get; set; } //备忘录
        /// <summary>
        /// 最新活动
        /// </summary>
        public string Activity { get; set; } //最新活动
        /// <summary>
        /// 是否支持wifi
        /// True-提供WIFI
        /// False-不提供WIFI
        /// </summary>
        public bool IsWifi { get; set; }//是否支持wifi : True-提供WIFI : False-不提供WIFI
        /// <summary>
        /// 是否停车位
        /// True-有停车位
        /// False-没停车
        /// </summary>
        public bool IsPark { get; set; } //是否停车位: True-有停车位: False-没停车
        /// <summary>
        /// 是否折扣
        /// True-折扣
        /// False-无折扣
        /// </summary>
        public bool IsDiscount { get; set; } //折扣: True-折扣:False-无折扣
        /// <summary>
        /// 是否Snow卡
        /// True - snow卡
        ///False - 无snow卡
        /// </summary>
        public bool IsCard { get; set; } // 是否Snow卡:True - snow卡: False - 无snow卡
        /// <summary>
        /// 是否提供外卖
        /// True-提供外卖
        /// False-不提供外卖
        /// </summary>
        public bool IsTakeOut { get; set; } //提供外卖:True-提供外卖false-不提供外卖
        /// <summary>
        /// 是否提供优惠卷
        /// True-提供
        /// False-不提供外卖
        /// </summary>
        public bool IsCoupon { get; set; } //提供优惠卷:True-提供:False-不提供外卖
        /// <summary>
        /// 企业标识/手机号码
        /// </summary>
        public string Tel { get; set; } // 企业标识/手机号码
        /// <summary>
        /// 人均
        /// </summary>
        public double Percapita { get; set; }//人均
        /// <summary>
        /// 详细地址
        /// </summary>
        public string Address { get; set; }// 详细地址
        /// <summary>
        /// 街道
        /// </summary>
        public string Street { get; set; }//街道
        /// <summary>
        /// 是否支持在线支付
        /// True-提供在线支付
        /// false-提供现场支付
        /// </summary>
        public bool  OnlinePay { get; set; }//支持在线支付
        /// <summary>
        /// 经纬度
        /// </summary>
        public string  Location { get; set; } //经纬度
        /// <summary>
        /// 图片集合
        /// </summary>
        public List<ImagesC> Images { get; set; } // 图片集合
        }
    /// <summary>
    /// 图片无文件集合
    /// </summary>
    public class ImagesC
    {
        /// <summary>
        /// 图片库记录ID 无则上传
        /// </summary>
        public Guid? Id { get; set; } //图片库记录ID-无则上传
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
        public int ShowIndex { get; set; }//图片播放顺序 数值大靠前 相同时间倒序
        /// <summary>
        /// 图片路径
        /// </summary>
        public string ImgUrl { get; set; } //图片路径
    }
}
