/*
 * Serializable record pairing a Guid id with a cuisine series name and its initials.
 */
using System;

namespace SELDANOR.Models.Interface
{
    /// <summary>
    /// 菜式
    /// </summary>
    [Serializable]
    public class DishesSeries
    {
        public Guid Id { get; set; }
        public string DishesSeriesName { get; set; }//菜系名称
        public string NameJX { get; set; }//首字母
    }
}
