using System;

namespace SELDANOR.Models.Interface
{
    /// <summary>
    /// 数据model 门店列表
    /// </summary>
    public class R_List
    {
        /// <summary>
        /// 获取到店餐馆id
        /// </summary>
        public Guid Id { get; set; } // 获取到店餐馆id
        ///主图片
        /// </summary>
        public string ImgUrl { get; set;}
        /// <summary>
        /// 获取返回餐馆名字
        /// </summary>
        public string StoreName { get; set; }// 获取返回餐馆名字
        /// <summary>
        /// 店铺类型 
        /// KTV = 0, 餐饮 =1
        /// </summary>
        public int StoreType { get; set; }// 门店类型 KTV = 0, 餐饮 =1
        /// <summary>
        /// 电话
        /// </summary>
        public string StoreTel { get; set; } //门电话
        /// <summary>
        /// 人均消费
        /// </summary>
        public Double Percapita { get; set; } // 人均消费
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
        public string Address { get; set; }//地址
        /// <summary>
        /// 距离
        /// </summary>
        public Double Distance { get; set; }//地址
        /// <summary>
        /// 菜式 多个菜式用[|]隔开
        /// </summary>
        public string DishesSeries { get; set; }//菜式 多个菜式用[|]隔开
        /// <summary>
        /// 可预约
        /// </summary>
        public bool IsReserve { get; set; }// 可预约
        /// <summary>
        /// 方位
        /// </summary>
        public int Azimuth { get; set; }

    }
}
