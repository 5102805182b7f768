namespace EVVIVO.Core.MapCoordinates
{
    /// <summary>
    /// 弧长和弧度转换
    /// </summary>
    public static class DoubleExtend
    {
        /// <summary>
        /// 按球长度转换为角
        /// </summary>
        /// <param name="distance">长度</param>
        public static double ToRadian(this double distance)
        {
            // 6378137 m is the WGS 84 equatorial radius; 6378137 m of arc gives 1 radian.
            return distance / 6378137d;
        }

        /// <summary>
        /// 按球长度转换为角
        /// </summary>
        /// <param name="distance">长度</param>
        /// <param name="radius">球半径</param>
        public static double ToRadian(this double distance, double radius)
        {
            // Distance and radius must use the same unit; a radius of zero gives infinity or NaN.
            return distance / radius;
        }

        /// <summary>
        /// 转换为样本长度
        /// </summary>
        /// <param name="radian">弧度值</param>
        public static double ToDistance(this double radian)
        {
            // The reverse of ToRadian at the same radius: π radians gives about 20037508 m.
            return radian * 6378137d;
        }

        /// <summary>
        /// 转换为样本长度
        /// </summary>
        /// <param name="radian">弧度值</param>
        /// <param name="radius">球半径</param>
        public static double ToDistance(this double radian, double radius)
        {
            return radian * radius;
        }
    }
}
