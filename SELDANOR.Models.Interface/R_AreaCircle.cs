/*
 * Serializable region tree in which a province holds cities, each city holds districts, and each
 * district holds its circles.
 */
using System;
using System.Collections.Generic;

namespace SELDANOR.Models.Interface
{
    [Serializable]
    public class R_AreaCircle
    {
        /// <summary>
        /// 省ID
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 省名称
        /// </summary>
        public String Name { get; set; }
        /// <summary>
        /// 城市列表
        /// </summary>
        public List<Citys> Citys { get; set; }
    }

    /// <summary>
    /// Circle is the shared Id and Name base that Citys and Districts inherit.
    /// </summary>
    [Serializable]
    public class Circle
    {
        public Guid Id { get; set; }
        public String Name { get; set; }
    }
        [Serializable]
    public class Citys : Circle
    {
        public List<Districts> Districts { get; set; }
    }
    [Serializable]
    public class Districts : Circle
    {
        /// <summary>
        /// Circles holds plain Circle items, so the tree stops at this level.
        /// </summary>
        public List<Circle> Circles { get; set; }
    }
}
