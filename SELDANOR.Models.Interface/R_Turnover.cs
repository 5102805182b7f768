using System;

namespace SELDANOR.Models.Interface
{
    /// <summary>
    /// 数据model-门店当月一周的营业额
    /// </summary>
    public class R_Turnover
    {
        /// <summary>
        /// 月日
        /// </summary>
        public string Date { get; set; } //月日

        /// <summary>
        /// 值
        /// </summary>
        public Double Value { get; set; } //值
    }
}
