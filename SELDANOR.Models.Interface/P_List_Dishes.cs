using System;

namespace SELDANOR.Models.Interface
{
    /// <summary>
    /// 菜式列表参数模型
    /// </summary>
    public class P_List_Dishes
    {
        /// <summary>
        /// 门店id
        /// </summary>
        public Guid StoreId { get; set; }  //门店id
        /// <summary>
        /// 类型id
        /// </summary>
        public Guid? TypeId { get; set; }//类型id
        /// <summary>
        /// 是否推荐菜式
        /// null-查全部
        /// true-只查推荐菜式
        /// false-排除推荐菜式
        /// </summary>
        public bool? RDishes { get; set; }//是否推荐菜式null-查全部true-只查推荐菜式false-排除推荐菜式
        /// <summary>
        /// 是否推荐套餐
        /// null-查全部
        /// true-只查推荐菜式
        /// false-排除推荐菜式
        /// </summary>
        public bool? RMeal { get; set; }//是否推荐套餐null-查全部true-只查推荐菜式false-排除推荐菜式
        /// <summary>
        /// 关键字
        /// </summary>
        public string Keyword { get; set; }//关键字
        /// <summary>
        /// 页码
        /// </summary>
        public int PageIndex { get; set; }//页码
        /// <summary>
        /// 每页数量
        /// </summary>
        public int PageSize { get; set; }//每页数量
    }
}
