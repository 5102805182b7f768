using System;

namespace SELDANOR.Models.Interface
{
    /// <summary>
    /// 门台账类型
    /// </summary>
    public class R_List_DishesType
    {
        /// <summary>
        /// ID
        /// </summary>
       public Guid Id { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string TypeName { get; set; }
        /// <summary>
        /// App 是否展示该菜式类型
        /// </summary>
        public Boolean AppDisplay { get; set; }
        /// <summary>
        /// 是否开
        /// </summary>
        public Boolean Active { get; set; }
        /// <summary>
        /// 备忘录
        /// </summary>
        public string Memo { get; set; }
    }
}
