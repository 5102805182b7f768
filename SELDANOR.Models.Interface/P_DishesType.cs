using System;

namespace SELDANOR.Models.Interface
{
   /// <summary>
   /// Request body for adding a dish category to one store; AppDisplay and Active are separate
   /// switches.
   /// </summary>
   public class P_DishesType
   {
        /// <summary>
        /// 门店Id
        /// </summary>
        public Guid StoreId { get; set; }
        /// <summary>
        /// 类型名称
        /// </summary>
        public string TypeName { get; set; }
        /// <summary>
        /// App是否显示
        /// </summary>
        public Boolean AppDisplay { get; set; }
        /// <summary>
        /// 是否开
        /// </summary>
        public Boolean Active { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Memo { get; set; }
    }
}
