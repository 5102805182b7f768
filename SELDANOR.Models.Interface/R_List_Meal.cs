using System;
using System.Collections.Generic;

namespace SELDANOR.Models.Interface
{
    /// <summary>
    /// 门店--套餐 列表
    /// </summary>
    public class R_List_Meal
    {
        /// <summary>
        /// ID
        /// </summary>
        public Guid Id { get; set; } //ID
        /// <summary>
        /// 套餐名称
        /// </summary>
        public string MealName { get; set; } //套餐名称
        /// <summary>
        /// 套餐编号
        /// </summary>
        public string MealNo { get; set; }//套餐编号
        /// <summary>
        /// App 推荐指数
        /// </summary>
        public bool AppRecommend { get; set; }// App 推荐指数
        /// <summary>
        /// App 是否展示该套餐
        /// </summary>
        public bool AppDisplay { get; set; }// App 是否展示该套餐
        /// <summary>
        /// 当前价格
        /// </summary>
        public Double CurrentPrice { get; set; }//当前价格
        /// <summary>
        /// 价格
        /// </summary>
        public Double Price { get; set; }//价格
        /// <summary>
        /// 是否开
        /// </summary>
        public bool Active { get; set; } //是否开
        /// <summary>
        /// 套餐图片
        /// </summary>
        public string ImgUrl { get; set; } //套餐图片
        /// <summary>
        /// 备注
        /// </summary>
        public string Memo { get; set; } //备注
        /// <summary>
        /// 套餐的菜式
        /// </summary>
        public List<MealItemDishes> Dishes { get; set; }
        /// <summary>
        /// 订单中套餐数量
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// Line item of a set meal, nested so it is named R_List_Meal.MealItemDishes; Count is a
        /// double, and its comment calls it a total price, not a quantity.
        /// </summary>
        public class MealItemDishes
        {
            /// <summary>
            /// 菜式Id
            /// </summary>
            public Guid Id { get; set; }//菜式Id
            /// <summary>
            /// 该菜式总价
            /// </summary>
            public Double Count { get; set; }//该菜式总价
            /// <summary>
            /// 菜式名
            /// </summary>
            public string DishesName { get; set; }//菜式名
            /// <summary>
            /// 菜式价格
            /// </summary>
            public Double Price { get; set; }//菜式价格
            /// <summary>
            /// 菜式折扣 如无则为0
            /// </summary>
            public Double Discount { get; set; }//菜式折扣
            /// <summary>
            /// 菜式现价
            /// </summary>
            public Double CurrentPrice { get; set; }//菜式价格
            /// <summary>
            /// 菜式图片
            /// </summary>
            public string ImgUrl { get; set; }//菜式图片
        }
    }
}
