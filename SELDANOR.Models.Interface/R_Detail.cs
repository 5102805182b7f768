using System;
using System.Collections.Generic;

namespace SELDANOR.Models.Interface
{
    /// <summary>
    /// 门店--详细
    /// </summary>
    public class R_Detail
    {
        /// <summary>
        /// 餐馆id
        /// </summary>
        public Guid Id { get; set; } // 餐馆id
        /// <summary>
        /// 门店名称
        /// </summary>
        public string StoreName { get; set; } //门店名称
        /// <summary>
        /// 电话
        /// </summary>
        public string StoreTel { get; set; } //门电话
        /// <summary>
        /// 店铺类型 
        /// KTV = 0, 餐饮 =1
        /// </summary>
        public int StoreType { get; set; }// 门店类型 KTV = 0, 餐饮 =1
        /// <summary>
        /// 人均消费
        /// </summary>
        public Double Percapita { get; set; } // 人均消费
        /// <summary>
        /// 菜式 多个菜式用[|]隔开
        /// </summary>
        public string DishesSeries { get; set; }//菜式 多个菜式用[|]隔开
        /// <summary>
        /// 门店照片
        /// </summary>
        public List<Images> Images { get; set; }//门店照片
        /// <summary>
        /// 营业时间
        /// </summary>
        public string BusinessTime { get; set; } //营业时间
        /// <summary>
        /// 门店地址
        /// </summary>
        public string Address { get; set; }// 门店地址 
        /// <summary>
        /// 可预约
        /// </summary>
        public bool IsReserve { get; set; }// 可预约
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
        /// 最新活动
        /// </summary>
        public string Activity { get; set; } //最新活动
        /// <summary>
        /// 门店简介
        /// </summary>
        public string StoreIntro { get; set; }//门店简介
        /// <summary>
        /// 是否收藏
        /// True 收藏
        /// False 未收藏
        /// </summary>
        public bool IsCollect { get; set; } //是否收藏
    }
    /// <summary>
    /// 门店图片
    /// </summary>
    public class Images
    {
        /// <summary>
        /// 图片路径
        /// </summary>
        public string ImgUrl { get; set; } //图片路径
        /// <summary>
        /// 顺序
        /// </summary>
        public int ShowIndex { get; set; } //顺序
        /// <summary>
        /// 图片标题
        /// </summary>
        public string Title { get; set; } //图片标题
        /// <summary>
        /// 图片内容
        /// </summary>
        public string Content { get; set; } //图片内容 
    }
}
