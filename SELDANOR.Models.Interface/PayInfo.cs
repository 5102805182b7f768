using System;

namespace SELDANOR.Models.Interface
{
    /// <summary>
    /// Payout account details for one store, tying the holder's identity, bank card and ID card
    /// images to StoreId.
    /// </summary>
    public class PayInfo
    {
        /// <summary>
        /// 支付信息id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 门店id
        /// </summary>
        public Guid StoreId { get; set; }//门店id
        /// <summary>
        /// 真实姓名
        /// </summary>
        public string RealName { get; set; }
        /// <summary>
        /// 银行id
        /// </summary>
        public Guid BankId { get; set; }
        /// <summary>
        /// 银行名称
        /// </summary>
        public string BankName { get; set; }
        /// <summary>
        /// 银行卡号
        /// </summary>
        public string BankCardNo { get; set; }
        /// <summary>
        /// 身份证号
        /// </summary>
        public string IDCard { get; set; }
        /// <summary>
        /// 收款人手机号
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        ///身份证正面地址
        /// </summary>
        public string CardFrontUrl { get; set; }
        /// <summary>
        /// 身份证背面地址
        /// </summary>
        public string CardBackUrl { get; set; }
    }

}
