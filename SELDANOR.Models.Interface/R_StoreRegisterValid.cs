using System;

namespace SELDANOR.Models.Interface
{
    /// <summary>
    /// 商家注册
    /// </summary>
    public class R_StoreRegisterValid
    {
        /// <summary>
        /// Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 账号
        /// </summary>
        public string UserName { get; set; } // 获取到的登陆返回时账号,该处不输入
        /// <summary>
        /// 静默登录码
        /// </summary>
        public UInt64 UserSerial { get; set; } // 静默登录码,获取该处请以字符串形式输出
        /// <summary>
        /// 手机
        /// </summary>
        public string Phone { get; set; } // 获取到的手机号(登陆),该处不输入
        /// <summary>
        /// 性别
        /// </summary>
        public bool? Sex { get; set; } // 获取到的性别,该处不输入
        /// <summary>
        /// 操作人员职位
        /// </summary>
        public string Position { get; set; } // 获取到的职位
        /// <summary>
        /// 图片路径
        /// </summary>
        public string ImgUrl { get; set; } //图片地址
        /// <summary>
        /// 个人工号
        /// </summary>
        public string WorkNo { get; set; } // 个人工号
        /// <summary>
        /// 是否该店铺主账号  null-总后台第一次登录（验证门店） true-商家登录（验证iD） false-服务员登录（验证IDSerialToken）
        /// </summary>
        public bool? IsMainAccount { get; set; } //是否该店铺主账号
    }
}
