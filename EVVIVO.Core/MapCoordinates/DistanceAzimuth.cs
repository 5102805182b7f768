/*
 * Pairs a non-negative distance with a compass azimuth, sorts the azimuth into one of nine
 * direction sectors, and renders both through a small brace-template language. ToString(string)
 * walks the template one character at a time as a state machine. It copies literal text, unescapes
 * doubled braces and passes each closed placeholder's key and specifier to GetToStringStr, which
 * formats the direction, the distance or the angle. The parameterless and IFormattable overloads
 * supply a fixed default template. Values are checked only in the setters, so a default instance
 * has both fields at zero and reads as North.
 */
using System;
using System.Collections.Generic;

namespace EVVIVO.Core.MapCoordinates
{
    /// <summary>
    /// 一段距离及一个朝向
    /// </summary>
    public struct DistanceAzimuth : IFormattable
    {
        /// <summary>
        /// Covers every AzimuthType value; AzimuthTypeString indexes it directly, so a value
        /// without an entry would throw KeyNotFoundException.
        /// </summary>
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
            // Example: distance 1500 and azimuth 45 render as "东北方向1500m(方位角:45°)", with numbers
            // in the current culture's default double formatting.
            return this.ToString("{D}方向{l:m}(方位角:{a})");
        }

        /// <summary>
        /// The format provider is ignored here.
        /// </summary>
        string IFormattable.ToString(string format, IFormatProvider formatProvider)
        {
            // Composite formatting with no specifier, such as $"{value}", passes null: the default text.
            return format == null ? ToString() : ToString(format);
        }

        public string ToString(string format)
        {
            string result = string.Empty;
            //大括号井字符串
            string key = string.Empty;
            //大括号冒号后格式化说明符
            string spec = string.Empty;
            //状态:-1=遇到单独的'}';0=未打开;1=刚开启大括号;2=开启大括号,未输入冒号后的格式化说明符;3=开启大括号,已输入冒号后的格式化说明符;4=大括号已关闭
            int state = 0;
            // Set when a placeholder's key begins and cleared at its closing '}'; the end-of-input
            // check uses it to reject an unterminated placeholder such as "{D" or "{l:m".
            bool open = false;
            foreach (char ch in format)
            {
                switch (state)
                {
                    // A lone '}' was just seen outside a placeholder; only a second '}' is
                    // accepted, and the pair yields one literal '}'.
                    case -1:
                        switch (ch) 
                        {
                            case '}':
                                state = 0;
                                result += '}';
                                break;

                            default:
                                throw new ArgumentException("存在单独的'}'字符");
                        }
                        break;
                    // Outside any placeholder, a brace is held back rather than copied, because
                    // only the next character shows whether it is an escape.
                    case 0:
                        switch (ch) 
                        {
                            case '{':
                                state = 1;
                                
                                break;
                            case '}':
                                state = -1;
                                
                                break;
                            default:
                                result += ch;
                                break;
                        }
                        break;
                    // Right after '{': a second '{' is the "{{" escape; any other character except
                    // '}' or ':' starts the key, which is not validated until rendering.
                    case 1:
                        switch (ch)
                        {
                            case '{':
                                state = 0;
                                result += '{';
                                break;
                            case '}':
                                throw new ArgumentException("无法识别字符串\"{}\"");
                            case ':':
                                throw new ArgumentException("无法识别字符串\"{:\"");
                            default:
                                key += ch;
                                open = true;
                                state = 2;
                                break;
                        }
                        break;
                    // The key may run to several characters, e.g. "{Dx}" collects "Dx" and is
                    // rejected later by GetToStringStr.
                    case 2:
                        switch (ch)
                        {
                            case ':':
                                state = 3;
                                break;
                            case '}':
                                open = false;
                                state = 4;
                                break;
                            default:
                                key += ch;
                                break;
                        }
                        break;
                    // Everything up to the next '}' becomes the specifier, including further ':'
                    // or '{' characters.
                    case 3:
                        switch (ch)
                        {
                            case '}':
                                open = false;
                                state = 4;
                                break;
                            default:
                                spec += ch;
                                break;
                        }
                        break;
                    // The placeholder closed on the previous character is rendered only now, and
                    // the current character is then handled as in state 0. For "{D}{a}" the second
                    // '{' triggers rendering of D and opens the next placeholder.
                    case 4:
                        result += GetToStringStr(key, spec);
                        key = string.Empty;
                        spec = string.Empty;
                        switch (ch) 
                        {
                            case '{':
                                state = 1;
                                break;
                            case '}':
                                state = -1;
                                break;
                            default:
                                result += ch;
                                state = 0;
                                break;
                        }
                        break;
                }
            }
            // A lone '{' or '}' at the end, or a placeholder that never closes, is refused.
            if (state == -1)
                throw new ArgumentException("存在单独的'}'字符");
            if (state == 1 || open)
                throw new ArgumentException("格式化字符串中大括号未结束!");
            // A placeholder closed by the template's final character is still pending in state 4
            // and is rendered here. Key is cleared after each earlier render, so nothing is
            // emitted twice.
            if (key.Length > 0)
                result += GetToStringStr(key, spec);
            return result;
        }

        /// <summary>
        /// Keys are case-sensitive: upper case gives Chinese words and lower case gives the enum
        /// name, unit abbreviation or degree sign. The specifier matters only for distance keys and
        /// is silently ignored for D and A.
        /// </summary>
        private string GetToStringStr(string key,string spec) 
        {
            switch (key) 
            {
                case "D":
                case "d":
                    if (key == "D")
                        return this.AzimuthTypeString;
                    return this.AzimuthType.ToString();
                case "l":
                case "L":
                    double value = this.distance;
                    string unit;
                    // The specifier is trimmed and case-insensitive, and empty means kilometres.
                    // Examples: "{L}" on 16 gives 16/1000 = 0.016, so "0.016千米". "{l:km}" on
                    // 12345.67891 rounds 12.34567891 to "12.3457km". "{l:m}" on the same value
                    // gives "12345.6789m".
                    switch (spec.Trim().ToLower()) 
                    {
                        case "":
                        case "km":
                            value = value / 1000d;
                            value = Math.Round(value * 10000) / 10000;
                            unit = key == "L" ? "千米" : "km";
                            return value + unit;
                        case "m":
                            value = Math.Round(value * 10000) / 10000;
                            unit = key == "L" ? "米" : "m";
                            return value + unit;
                    }
                    // Any other distance specifier, such as "cm", falls through to the exception
                    // below.
                    break;
                case "A":
                case "a":
                    return this.Azimuth + (key == "A" ? "度" : "°");
            }
            // Reached for unknown keys and unrecognised distance specifiers; the message echoes
            // both.
            throw new ArgumentException("格式化字符串{" + key + ":" + spec + "}无法识别", "format");
        }

        #region 属性

        /// <summary>
        /// Formatting treats this value as metres, dividing by 1000 for kilometre output.
        /// </summary>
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
                // Zero is accepted; only negative values are refused.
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
                // Both ends are inclusive, and values between -1 and 0, such as -0.5, also pass;
                // -0.5 then classifies as North.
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
                // Exactly -1 is tested first because it would otherwise fall into the North band
                // via azimuth <= 10. The cardinal bands are 20 degrees wide with inclusive ends,
                // and North wraps over 350–360 and 0–10. The diagonals take the open gaps between
                // them, so 80 is East while 79.9 is NorthEast. Anything left over, for example
                // 280.5, ends in the final else as NorthWest.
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
