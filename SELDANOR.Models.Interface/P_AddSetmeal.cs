using System;
using System.IO;

namespace SELDANOR.Models.Interface
{
    /// <summary>
    /// 模型-添加套餐参数
    /// </summary>
    public class P_AddSetmeal
    {

        /// <summary>
        /// 门店id
        /// </summary>
        public Guid StoreId { get; set; }  //门店id
        /// <summary>
        /// 套餐名称
        /// </summary>
        public string Name { get; set; }  //套餐名称
        /// <summary>
        /// 套餐价格
        /// </summary>
        public double Price { get; set; }  //套餐价格
        /// <summary>
        /// 推荐指数
        /// </summary>
        public bool AppRecommend { get; set; }  //推荐指数
        /// <summary>
        /// App是否显示
        /// </summary>
        public bool AppDisplay { get; set; } //App是否显示
        /// <summary>
        /// 是否开
        /// </summary>
        public bool Active { get; set; } //是否开
        /// <summary>
        /// 套餐图片
        /// </summary>
        public FileInfo Img { get; set; } //套餐图片
        /// <summary>
        /// 菜式选择
        /// </summary>
        public string[] Dishes { get; set; } //菜式选择
        /// <summary>
        /// 简介
        /// </summary>
        public string Intro { get; set; }  //简介
    }
}
