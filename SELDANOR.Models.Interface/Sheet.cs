/*
 * Receipt data for printing, every field a string except the dish list, filled once through the
 * constructor.
 */
using System.Collections.Generic;

namespace SELDANOR.Models.Interface
{
    /// <summary>
    /// 打印小票
    /// </summary>
    public class Sheet
    {
        public string shopName;//门店名称
        public string address;//店铺地址
        public string cellNum;//联系电话
        public string tableName;//餐桌号
        public string count;//现有人数
        public string orderId;//订单号
        public string orderTime;//下单时间
        /// <summary>
        /// Each dictionary is one dish line; the keys are chosen by the caller.
        /// </summary>
        public List<Dictionary<string, string>> dishes;//菜式名,数量,价格
        public string sum;//总额

        /// <summary>
        /// Stores each argument as given with no checks, so nulls are kept and the dishes list is
        /// the caller's own instance.
        /// </summary>
        public Sheet(string shopName, string address, string cellNum, string tableName, string count, string orderId, string orderTime, List<Dictionary<string, string>> dishes, string sum)
        {
            this.shopName = shopName;
            this.address = address;
            this.cellNum = cellNum;
            this.tableName = tableName;
            this.count = count;
            this.orderId = orderId;
            this.orderTime = orderTime;
            this.dishes = dishes;
            this.sum = sum;
        }
    }
}
