using System;

namespace SELDANOR.Models.Interface
{
    /// <summary>
    /// 模型-修改套餐参数
    /// </summary>
    public class P_EditSetmeal: P_AddSetmeal
    {
        /// <summary>
        /// 套餐id
        /// </summary>
        public Guid MealId { get; set; }  //套餐id
    }
}
