using System;

namespace SELDANOR.Models.Interface
{
    /// <summary>
    /// 门店实体
    /// </summary>
    public class Store
    {
        /// <summary>
        /// 门店ID
        /// </summary>
        public Guid StoreId { get; set; }//门店ID
        /// <summary>
        /// 商户名称
        /// </summary>
        public string MerchantName { get; set; }//商户名称
        /// <summary>
        /// 子商户名称-分店名称
        /// </summary>
        public string SubbranchName { get; set; }//子商户名称-分店名称
        /// <summary>
        /// 门店名称
        /// </summary>
        public string StoreName { get; set; }//门店名称
        /// <summary>
        /// 是否总店
        /// </summary>
        public bool IsHeadquarters { get; set; }//是否总店
        /// <summary>
        /// 公众号
        /// </summary>
        public Guid MID { get; set; }//公众号
        /// <summary>
        /// 是否支持wifi
        /// </summary>
        public bool IsWifi { get; set; }//是否支持wifi
        /// <summary>
        /// 是否支持好外卖
        /// </summary>
        public bool IsTakeOut { get; set; }//是否支持好外卖
        /// <summary>
        /// 是否支持装盒打包
        /// </summary>
        public bool IsBox { get; set; }//是否支持装盒打包
        /// <summary>
        /// 是否自有停车场
        /// </summary>
        public bool IsSelfParking { get; set; }//是否自有停车场
        /// <summary>
        /// 停车费用
        /// </summary>
        public double ParkingFee { get; set; }//停车费用
        /// <summary>
        /// 门店规模
        /// </summary>
        public int Scale { get; set; }//门店规模
        /// <summary>
        /// 门店联系人
        /// </summary>
        public string PrincipalName { get; set; }//门店联系人
        /// <summary>
        /// 门店电话
        /// </summary>
        public string PrincipalPhone { get; set; }//门店电话
        /// <summary>
        /// 经纬度
        /// </summary>
        public double[] Location { get; set; }//经纬度
        /// <summary>
        /// 省
        /// </summary>
        public Guid ProvinceId { get; set; }//省
        /// <summary>
        /// 省
        /// </summary>
        public string Province { get; set; }//省
        /// <summary>
        /// 城市
        /// </summary>
        public Guid CityId { get; set; }//城市
        /// <summary>
        /// 城市
        /// </summary>
        public string City { get; set; }//城市
        /// <summary>
        /// 区id
        /// </summary>
        public Guid DistrictId { get; set; }//区id
        /// <summary>
        /// 区
        /// </summary>
        public string District { get; set; }//区
        /// <summary>
        /// 详细地址
        /// </summary>
        public string Address { get; set; }//详细地址
        /// <summary>
        /// 点赞数
        /// </summary>
        public int Praise { get; set; }//点赞数
        /// <summary>
        /// 菜式Id
        /// </summary>
        public Guid? DishesSeriesId { get; set; }//菜式Id
        /// <summary>
        /// 菜式名称
        /// </summary>
        public string DishesSeries { get; set; }//菜式名称
        /// <summary>
        /// 开始营业时间
        /// </summary>
        public string StartTime { get; set; }//开始营业时间
        /// <summary>
        /// 结束营业时间
        /// </summary>
        public string EndTime { get; set; }//结束营业时间
        /// <summary>
        /// 人均消费
        /// </summary>
        public double PercapitaConsumption { get; set; }//人均消费
        /// <summary>
        /// 门店电话
        /// </summary>
        public string StoreTel { get; set; }//门店电话
        /// <summary>
        /// 附近商圈
        /// </summary>
        public string NearbyBusinessDistrict { get; set; }//附近商圈
        /// <summary>
        /// 门店简介
        /// </summary>
        public string StoreIntroduction { get; set; }//门店简介
        /// <summary>
        /// 营业执照
        /// </summary>
        public string BusInfo { get; set; }//门店简介

        //设置模块
        /// <summary>
        /// 自动预定超时等位时长(分钟)
        /// </summary>
        public int ScheduledWait { get; set; }//自动预定超时等位时长(分钟)
        /// <summary>
        ///餐桌使用时长(分钟)
        public int DeskUseLong { get; set; }//餐桌使用时长(分钟)
        /// <summary>
        /// 提前预约时长(小时)
        /// </summary>
        public int OrderAdvanceLong { get; set; }//提前预约时长(小时)
        /// <summary>
        /// 订单过期时长(分钟)
        /// </summary>
        public int OrderExpiredLong { get; set; }//订单过期时长(分钟)
        /// <summary>
        /// 催单时间（分钟）
        /// </summary>
        public int UrgeTimePeriod { get; set; }//催单时间（分钟）
        /// <summary>
        ///催单间隔(分钟)
        /// </summary>
        public int UrgeInterval { get; set; }//催单间隔(分钟)
    }
}
