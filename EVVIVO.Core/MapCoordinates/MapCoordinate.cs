/*
 * Holds a point as longitude and latitude in degrees, checks their ranges on each set, and keeps
 * radian copies for the distance math. Points convert to and from [longitude, latitude] double
 * arrays and compare by exact value. GetDistance yields a great-circle distance in metres and a
 * compass azimuth in degrees, and the subtraction operator and the instance overload both route
 * through it.
 */
using System;


namespace EVVIVO.Core.MapCoordinates
{
    public class MapCoordinate
    {
        /// <summary>
        /// Radian copies written only by the property setters, so they stay in step with the degree
        /// values that GetDistance compares.
        /// </summary>
        private double m_RadLo;
        private double m_RadLa;

        private double latitude;
        /// <summary>
        /// 纬度,范围[-90d,90d]
        /// </summary>
        public double Latitude
        {
            get { return latitude; }
            set
            {
                if (value < -90 || value > 90)
                {
                    throw new ArgumentException("纬度只可在 -90 ~ 90 之间");
                }
                latitude = value;
                m_RadLa = latitude * Math.PI / 180.0;
            }
        }

        private double longitude;
        /// <summary>
        /// 经度,范围[-180d , 180d]
        /// </summary>
        public double Longitude
        {
            get { return longitude; }
            set
            {
                if (value < -180 || value > 180)
                {
                    throw new ArgumentException("经度只可在 -180 ~ 180 之间");
                }
                longitude = value;
                m_RadLo = longitude * Math.PI / 180.0;
            }
        }
        /// <summary>
        /// Chains to the two-argument constructor, so a new point starts at (0, 0) with its radian
        /// fields filled.
        /// </summary>
        public MapCoordinate() : this(0, 0) { }

        public MapCoordinate(double lng, double lat)
        {
            // Going through the properties instead of the fields runs the range checks and fills
            // the radian caches; an out-of-range argument throws here.
            this.Longitude = lng;
            this.Latitude = lat;
        }

        #region

        public static explicit operator MapCoordinate(double[] value)
        {
            if (value == null || value.Length != 2)
            {
                throw new Exception("被转换的double数组长度必须为2");
            }
            return new MapCoordinate(value[0], value[1]);
        }
        public static implicit operator double[] (MapCoordinate value)
        {
            return new double[] { value.Longitude, value.Latitude };
        }
        #endregion

        #region public operators...
        public static bool operator ==(MapCoordinate left, MapCoordinate right)
        {
            // Casting to object forces a reference comparison; == on the MapCoordinate operands
            // would call this operator again and recurse.
            if ((object)left == null && (object)right == null)
            {
                return true;
            }
            if (((object)left == null && (object)right != null) || ((object)left != null && (object)right == null))
            {
                return false;
            }
            // Exact double comparison, so 0.1 + 0.2 against 0.3 counts as unequal.
            return left.latitude == right.latitude && left.longitude == right.longitude;
        }

        public static bool operator !=(MapCoordinate left, MapCoordinate right)
        {
            if ((object)left == null && (object)right == null)
            {
                return false;
            }
            if (((object)left == null && (object)right != null) || ((object)left != null && (object)right == null))
            {
                return true;
            }
            return left.latitude != right.latitude || !(left.longitude == right.longitude);
        }
        #endregion

        /// <summary>
        /// 计算地理坐标之间的距离
        /// </summary>
        public static double operator -(MapCoordinate a, MapCoordinate b)
        {
            return GetDistance(a, b).Distance;
        }

        #region 重写父类方法...
        public override bool Equals(object obj)
        {
            if (!(obj is MapCoordinate))
            {
                return false;
            }
            MapCoordinate o = (MapCoordinate)obj;

            return latitude == o.latitude && longitude == o.longitude;
        }

        public override int GetHashCode()
        {
            // Hashes the longitude text followed by the latitude text.
            return (longitude.ToString() + latitude.ToString()).GetHashCode();
        }
        #endregion

        public DistanceAzimuth GetDistance(MapCoordinate target)
        {
            return GetDistance(this, target);
        }

        public static DistanceAzimuth GetDistance(MapCoordinate start, MapCoordinate end)
        {
            double lngDiffer = end.longitude - start.longitude;
            double latDiffer = end.latitude - start.latitude;
            // Identical points return azimuth -1 as a no-direction marker, which also avoids 0/0
            // in the angle step below.
            if (lngDiffer == 0 && latDiffer == 0)
                return new DistanceAzimuth() { Azimuth = -1, Distance = 0 };

            double lat = start.m_RadLa - end.m_RadLa;
            double lng = start.m_RadLo - end.m_RadLo;

            // Haversine on the radian values, scaled by an Earth radius of 6378137 metres;
            // swapping start and end gives the same distance.
            double distance = 2 * Math.Asin(Math.Sqrt(Math.Pow(Math.Sin(lat / 2), 2) + Math.Cos(start.m_RadLa) * Math.Cos(end.m_RadLa) * Math.Pow(Math.Sin(lng / 2), 2))) * 6378137.0;
            // Base angle in [0, 90] against the north-south axis. A degree of longitude is shorter
            // by the cosine of the latitude, so lng is scaled by the cosine at the middle latitude.
            // When lat is 0, the ratio is infinite and Atan gives 90, which is due east or west.
            double angle = Math.Atan(Math.Abs(lng * Math.Cos((start.m_RadLa + end.m_RadLa) / 2) / lat)) * 180.0 / Math.PI;

            // Turns the base angle into a clockwise bearing from north by quadrant. From (0, 0) to
            // (1, -1) the base angle is about 45, lngDiffer > 0 and latDiffer < 0, so the azimuth
            // is 180 - 45 = 135.
            if (lngDiffer > 0 && latDiffer < 0)
            {
                angle = 180 - angle;
            }
            else if (lngDiffer <= 0 && latDiffer < 0)
            {
                angle = 180 + angle;
            }
            else if (lngDiffer < 0 && latDiffer >= 0)
            {
                angle = 360 - angle;
            }
            return new DistanceAzimuth() { Distance = distance, Azimuth = angle };
        }
    }
}
