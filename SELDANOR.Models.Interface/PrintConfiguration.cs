using System;

namespace SELDANOR.Models.Interface
{
    /// <summary>
    /// 打印配置
    /// </summary>
    [Serializable]
    public class PrintConfiguration
    {
        /// <summary>
        /// 是否开启打印打印功能
        /// </summary>
        public bool IsOpen = false;
        /// <summary>
        /// 用于判断是否是这个打印配置是第一次创建
        /// </summary>
        public bool isFirst = true;
        /// <summary>
        /// 普通力敏打印机名称
        /// </summary>
        public string p1Name = "";
        /// <summary>
        /// 后厨打印打印机名称
        /// </summary>
        public string p2Name = "";
    }
}
