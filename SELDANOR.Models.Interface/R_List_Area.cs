using System;
using System.Collections.Generic;

namespace SELDANOR.Models.Interface
{
    /// <summary>
    /// 数据model- 商圈列表封装
    /// </summary>
    [Serializable]
    public class R_List_Area
    {
        /// <summary>
        /// 商圈ID
        /// </summary>
        public Guid Id { get; set; }  //商圈ID
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; } //名称
        /// <summary>
        /// 商圈中心坐标
        /// </summary>
        public string CenterPoint { get; set; } //商圈中心坐标
        /// <summary>
        /// 区块
        /// </summary>
        public List<R_IdNameCenterPoint> Circle { get; set; }
    }

    /// <summary>
    /// Child entry of R_List_Area; CenterPoint is kept as a coordinate string, not parsed numbers.
    /// </summary>
    public class R_IdNameCenterPoint
    {
        /// <summary>
        /// 区块ID
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 区块名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 区块中心坐标
        /// </summary>
        public string CenterPoint { get; set; }
    }
}
