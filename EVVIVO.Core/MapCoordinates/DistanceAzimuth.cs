using System;
using System.Collections.Generic;

namespace EVVIVO.Core.MapCoordinates
{
    /// <summary>
    /// 一段距离及一个朝向
    /// </summary>
    public struct DistanceAzimuth : IFormattable
    {
        private static Dictionary<AzimuthType, string> azString = new Dictionary<AzimuthType, string>()
        {
            {AzimuthType.Center,"正中"},
            {AzimuthType.East,"东"},
            {AzimuthType.North,"北"},
            {AzimuthType.NorthEast,"东北"},
            {AzimuthType.NorthWest,"西北"},
            {AzimuthType.South,"南"},
            {AzimuthType.SouthEast,"东南"},
            {AzimuthType.SouthWest,"西南"},
            {AzimuthType.West,"西"}
        };

        /// <summary>
        /// 按照{}格式输出
        /// <para>D:方位含义,如"东北";d:朝向类型名称,如"NorthEast"</para>
        /// <para>L:m -> 16米,l:m -> 16m</para>
        /// <para>L:km 或 L -> 0.016千米,l:km 或 l -> 0.016km</para>
        /// <para>A:度数,输出形式为16度;a:带角标的度数,如"16°"</para>
        /// <para>距离将会四舍五入至小数点后4位</para>
        /// <para>未识别的格式将抛出异常</para>
        /// </summary>
        public override string ToString()
        {
            // Default text: direction meaning, distance in metres with "m", then degrees with the
            // "°" mark.
            return this.ToString("{D}方向{l:m}(方位角:{a})");
        }

        string IFormattable.ToString(string format, IFormatProvider formatProvider)
        {
            // Composite formatting with no specifier, such as $"{value}", passes null: the default text.
            return format == null ? ToString() : ToString(format);
        }

        /// <summary>
        /// A small state machine over the format: "{{" gives "{", "}}" gives "}", "{key}" or
        /// "{key:spec}" is replaced by GetToStringStr, any other text is copied.
        /// </summary>
        public string ToString(string format)
        {
            string d = string.Empty;
            //大括号井字符串
            string k = string.Empty;
            //大括号冒号后格式化说明符
            string f = string.Empty;
            //状态:-1=遇到单独的'}';0=未打开;1=刚开启大括号;2=开启大括号,未输入冒号后的格式化说明符;3=开启大括号,已输入冒号后的格式化说明符;4=大括号已关闭
            int o = 0;
            // True while a placeholder is open and not yet closed; at the end it tells an unclosed
            // brace from a finished one.
            bool h = false;
            foreach (char ch in format)
            {
                switch (o)
                {
                    // A lone '}' must be followed by a second '}' to count as a literal brace.
                    case -1:
                        switch (ch) 
                        {
                            case '}':
                                o = 0;
                                d += '}';
                                break;

                            default:
                                throw new ArgumentException("存在单独的'}'字符");
                        }
                        break;
                    case 0:
                        switch (ch) 
                        {
                            case '{':
                                o = 1;
                                
                                break;
                            case '}':
                                o = -1;
                                
                                break;
                            default:
                                d += ch;
                                break;
                        }
                        break;
                    // Just after '{': a second '{' is an escaped brace, and an empty key or a key
                    // starting with ':' is rejected.
                    case 1:
                        switch (ch)
                        {
                            case '{':
                                o = 0;
                                d += '{';
                                break;
                            case '}':
                                throw new ArgumentException("无法识别字符串\"{}\"");
                            case ':':
                                throw new ArgumentException("无法识别字符串\"{:\"");
                            default:
                                k += ch;
                                h = true;
                                o = 2;
                                break;
                        }
                        break;
                    // Key characters build up until ':' starts the specifier or '}' closes the
                    // placeholder.
                    case 2:
                        switch (ch)
                        {
                            case ':':
                                o = 3;
                                break;
                            case '}':
                                h = false;
                                o = 4;
                                break;
                            default:
                                k += ch;
                                break;
                        }
                        break;
                    case 3:
                        switch (ch)
                        {
                            case '}':
                                h = false;
                                o = 4;
                                break;
                            default:
                                f += ch;
                                break;
                        }
                        break;
                    // The closed placeholder is only expanded when the next character arrives, so
                    // this character is handled as if the state were 0.
                    case 4:
                        d += GetToStringStr(k, f);
                        k = string.Empty;
                        f = string.Empty;
                        switch (ch) 
                        {
                            case '{':
                                o = 1;
                                break;
                            case '}':
                                o = -1;
                                break;
                            default:
                                d += ch;
                                o = 0;
                                break;
                        }
                        break;
                }
            }
            // A lone '{' or '}' at the end is refused like one anywhere else.
            if (o == -1)
                throw new ArgumentException("存在单独的'}'字符");
            if (o == 1)
                throw new ArgumentException("格式化字符串中大括号未结束!");
            // A placeholder that closes on the format's last character is still pending here and
            // is expanded now.
            if (k.Length > 0)
            {
                if (h)
                    throw new ArgumentException("格式化字符串中大括号未结束!");
                d += GetToStringStr(k, f);
            }
            return d;
        }

        private string GetToStringStr(string t,string ta) 
        {
            switch (t) 
            {
                case "D":
                case "d":
                    if (t == "D")
                        return this.AzimuthTypeString;
                    return this.AzimuthType.ToString();
                case "l":
                case "L":
                    double d = this.distance;
                    string l = ta;
                    // An empty specifier means kilometres, so "{l}" and "{l:km}" match; case and
                    // surrounding spaces are ignored.
                    switch (ta.Trim().ToLower()) 
                    {
                        case "":
                        case "km":
                            // Distance is stored in metres; 16 becomes 0.016 km.
                            d = d / 1000d;
                            // Keeps four decimal places: 1234.56789 m gives 1.2346 km.
                            d = Math.Round(d * 10000) / 10000;
                            l = t == "L" ? "千米" : "km";
                            return d + l;
                        case "m":
                            d = Math.Round(d * 10000) / 10000;
                            l = t == "L" ? "米" : "m";
                            return d + l;
                    }
                    // An unknown unit ends at the exception below.
                    break;
                case "A":
                case "a":
                    // The stored value is printed as it is, so -1 (centre) prints as "-1°".
                    return this.Azimuth + (t == "A" ? "度" : "°");
            }
            throw new ArgumentException("格式化字符串{" + t + ":" + ta + "}无法识别", "format");
        }

        #region 属性

        private double distance;
        /// <summary>
        /// 距离
        /// </summary>
        public double Distance
        {
            get
            {
                return distance;
            }
            set
            {
                // Negative distances are refused; zero is allowed.
                if (value < 0)
                    throw new ArgumentException("距离不可为负数!");
                distance = value;
            }
        }

        private double azimuth;
        /// <summary>
        /// 方位角，-1时代表中间，0-360代表角度，正北为0,正东90,正南180,正西270
        /// </summary>
        public double Azimuth
        {
            get
            {
                return azimuth;
            }
            set
            {
                // -1 is kept for "centre"; other values between -1 and 0 pass the check too, and
                // they map to North below.
                if (value < -1 || value > 360)
                    throw new ArgumentException("方位角仅可在 -1 ~ 360 之间");
                azimuth = value;
            }
        }

        /// <summary>
        /// 方位角含义
        /// </summary>
        public string AzimuthTypeString
        {
            get
            {
                // Every AzimuthType value has an entry, so this lookup always finds one.
                return azString[this.AzimuthType];
            }
        }

        /// <summary>
        /// 朝向类型
        /// </summary>
        public AzimuthType AzimuthType
        {
            get
            {
                // Each cardinal direction takes a band 20 degrees wide (North is 350-10 across 0
                // and 360) and the diagonals take the 70-degree gaps; 45 gives NorthEast and 355
                // gives North. Values left over, 280-350, are NorthWest.
                if (azimuth == -1)
                    return AzimuthType.Center;
                else if (azimuth >= 350 || azimuth <= 10)
                    return AzimuthType.North;
                else if (azimuth > 10 && azimuth < 80)
                    return AzimuthType.NorthEast;
                else if (azimuth >= 80 && azimuth <= 100)
                    return AzimuthType.East;
                else if (azimuth > 100 && azimuth < 170)
                    return AzimuthType.SouthEast;
                else if (azimuth >= 170 && azimuth <= 190)
                    return AzimuthType.South;
                else if (azimuth > 190 && azimuth < 260)
                    return AzimuthType.SouthWest;
                else if (azimuth >= 260 && azimuth <= 280)
                    return AzimuthType.West;
                else
                    return AzimuthType.NorthWest;
            }
        }

        #endregion
    }

    /// <summary>
    /// 朝向
    /// </summary>
    public enum AzimuthType : sbyte
    {
        /// <summary>
        /// 正中
        /// </summary>
        Center = -1,
        /// <summary>
        /// 正北
        /// </summary>
        North = 0,
        /// <summary>
        /// 东北
        /// </summary>
        NorthEast = 1,
        /// <summary>
        /// 正东
        /// </summary>
        East = 2,
        /// <summary>
        /// 东南
        /// </summary>
        SouthEast = 3,
        /// <summary>
        /// 正南
        /// </summary>
        South = 4,
        /// <summary>
        /// 西南
        /// </summary>
        SouthWest = 5,
        /// <summary>
        /// 正西
        /// </summary>
        West = 6,
        /// <summary>
        /// 西北
        /// </summary>
        NorthWest = 7
    }
}
