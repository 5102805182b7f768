using System;
using System.Collections.Generic;

namespace SELDANOR.Models.Interface
{
    /// <summary>
    /// 餐厅管理 登录返回模型
    /// </summary>
    public class R_Login
    {
        /// <summary>
        /// 用户id
        /// </summary>
        public Guid Id { get; set; } //用户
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
        /// 注册时间 时间文本
        /// </summary>
        public string RegTime { get; set; } // 获取到的注册时间(登陆),该处不输入
        /// <summary>
        /// 注册时间 时间戳
        /// </summary>
        public Int64 RegTimeEx { get; set; } // 获取到的注册时间(登陆),该处不输入
        /// <summary>
        /// 性别
        /// </summary>
        public bool? Sex { get; set; } // 获取到的性别,该处不输入
        /// <summary>
        /// 操作人员职位
        /// </summary>
        public string Position { get; set; } // 获取到的职位
        /// <summary>
        /// 门店Id
        /// </summary>
        public Guid StoreId { get; set; }//门店Id
        /// <summary>
        /// 门店电话
        /// </summary>
        public string StoreTel { get; set; } // 门店电话
        /// <summary>
        /// 门店名字
        /// </summary>
        public string StoreName { get; set; } //门店名字
        /// <summary>
        /// 图片路径
        /// </summary>
        public string ImgUrl { get; set; } //图片路径
        /// <summary>
        /// 个人工号
        /// </summary>
        public string WorkNo { get; set; } // 个人工号
        /// <summary>
        /// 是否该店铺主账号
        /// </summary>
        public bool IsMainAccount { get; set; } // 是否当前店铺主账号
        /// <summary>
        /// 拥有功能
        /// </summary>
        public List<Login_Function> Functions { get; set; } //拥有功能
        /// <summary>
        /// 密码
        /// </summary>
        public string Pwd { get; set; }
        /// <summary>
        /// 门店地址
        /// </summary>
        public String Address { get; set; }//门店地址
    }
}
