using System;

namespace SELDANOR.Models.Interface
{
    /// <summary>
    /// 获取餐馆列表参数模型
    /// </summary>
    public class P_List
    {
        /// <summary>
        /// 餐厅类型
        ///  KTV = 0, 餐厅 =1
        /// </summary>
        public int? StoreType { get; set; } // 餐馆类型
        /// <summary>
        /// 区域（城市）
        /// </summary>
        public String CityName { get; set; } //区域
        /// <summary>
        /// 区
        /// </summary>
        public Guid? DistrictId { get; set; }
        /// <summary>
        /// 商圈
        /// </summary>
        public Guid? CircleId { get; set; }
        /// <summary>
        /// 最大距离 -单位KM
        /// </summary>
        public double MaxDistance { get; set; } // 最大距离 -单位KM
        /// <summary>
        /// 人均
        /// </summary>
        public string Percapita { get; set; } // 人均
        /// <summary>
        /// 菜式
        /// </summary>
        public Guid?  SeriesID { get; set; } //菜式
        /// <summary>
        /// 当前经度
        /// </summary>
        public double Longitude { get; set; } //当前经度
        /// <summary>
        /// 当前纬度
        /// </summary>
        public double Latitude { get; set; } //当前纬度
        /// <summary>
        /// 当前用户经度
        /// </summary>
        public double UserLongitude { get; set; } //当前用户经度
        /// <summary>
        /// 当前用户纬度
        /// </summary>
        public double UserLatitude { get; set; } //当前用户纬度
        /// <summary>
        /// 当前页数
        /// </summary>
        public int PageIndex { get; set; } //当前页数
        /// <summary>
        /// 每页数量
        /// </summary>
        public int PageSize { get; set; } //每页数量
    }
}
