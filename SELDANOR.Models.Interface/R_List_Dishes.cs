using System;

namespace SELDANOR.Models.Interface
{
    /// <summary>
    /// 门店--菜式 列表
    /// </summary>
    public class R_List_Dishes
    {
        /// <summary>
        /// 菜式ID
        /// </summary>
        public Guid Id { get; set; } // 菜式ID
        /// <summary>
        /// 菜名
        /// </summary>
        public string DishesName { get; set; }//菜名
        /// <summary>
        /// App 是否展示该菜式
        /// </summary>
        public bool AppDisplay { get; set; }// App 是否展示该餐桌
        /// <summary>
        /// 是否开
        /// </summary>
        public bool Active { get; set; } //是否开
        /// <summary>
        ///类型名称
        /// </summary>
        public string TypeName { get; set; } //类型名称
        /// <summary>
        ///类型Id
        /// </summary>
        public Guid TypeId { get; set; }//类型Id
        /// <summary>
        /// 原价
        /// </summary>
        public Double Price { get; set; }//价格
        /// <summary>
        /// 折扣
        /// </summary>
        public Double Discount { get; set; }//折扣
        /// <summary>
        /// 当前价格
        /// </summary>
        public Double CurrentPrice { get; set; }//当前价格
        /// <summary>
        /// 推荐指数
        /// </summary>
        public bool IsRecommend { get; set; } //推荐指数
        /// <summary>
        /// 备注
        /// </summary>
        public string Memo { get; set; }//备注
        /// <summary>
        /// 菜式图片地址
        /// </summary>
        public string ImgUrl { get; set; } //菜式图片地址
        /// <summary>
        /// 点击次数
        /// </summary>
        public int Count { get; set; } //点击次数
    }
}
