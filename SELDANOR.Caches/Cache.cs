/*
 * Holds process-wide static settings, file locations and fixed lookup tables on an abstract class
 * whose members are all static, so every caller reaches them through the type name and shares the
 * same values. The path fields are computed once, when the type initializes, from the application
 * base directory. InitialSportProjects fills two parallel arrays, one of names and one of energy
 * values, which share the same [level, column] index. It has to run before either array is read,
 * or their cells stay null and zero. GETCITYS builds a region-and-city table on its first call and
 * returns that same array on every later call. GetDataTableType is a small three-valued enum
 * declared alongside.
 */
using System;
using System.Data;
using System.IO;

namespace SELDANOR.Caches
{
    /// <summary>
    /// Abstract with only static members, so it cannot be instantiated directly, and a value set
    /// here by one caller is seen by every other caller in the same process.
    /// </summary>
    public abstract class Cache
    {
        /// <summary>
        /// None of these seven fields has an initializer, so each stays null until code elsewhere
        /// assigns it; nothing in this class writes them.
        /// </summary>
        public static string _CONFIGNAME;//用于区分各个客户
        public static string _SYSNAME;//系统名称
        public static string _SYSMSGBINARYPATH;//系统消息集合存储路径
        public static string _CURRENTVERSION;//当前版本
        public static string _NOWSYSTEMIP;//当前系统的IP
        public static string _NOWPROVINCE;//当前省份
        public static string _NOWCITY;//当前城市
        
        #region 运动方式和消耗能量对照表  system 
        /// <summary>
        /// Static field initializers run in the order they are written, so this must stay above the
        /// fields that build on it. If it were moved below them, _ExcelTempletPath and
        /// _ERRORLOGPATH would concatenate with null and become just the backslash-prefixed name,
        /// and the Path.Combine for _LOGINNAMEPATH would throw during type initialization.
        /// </summary>
        public static string _SYSRUNPATH = System.AppDomain.CurrentDomain.BaseDirectory;//系统所在的目录
        /// <summary>
        /// A bare file name with no directory part, unlike _LOGINNAMEPATH. If it is passed to a
        /// file API as it is, it resolves against the process's current directory, which need not
        /// be _SYSRUNPATH.
        /// </summary>
        public static string _DATANAME = "_.dat";//数据库文件存储文件名
        /// <summary>
        /// Joined by string concatenation with a literal backslash rather than Path.Combine, so it
        /// assumes Windows-style separators.
        /// </summary>
        public static string _ExcelTempletPath = _SYSRUNPATH + "\\Templete.xls";//Excel内容模板
        /// <summary>
        /// Names a directory, not a file; nothing in this class creates it.
        /// </summary>
        public static string _ERRORLOGPATH = _SYSRUNPATH + "\\ErrorLog";//用于存储操作日志目录
        public static string _PrintSystem = "_print.dat"; //打印机
        
        /// <summary>
        /// Like _DATANAME and _PrintSystem, a bare name with no directory part.
        /// </summary>
        public static string _DISHESBINARYPATH = "_d.dat";//菜品和菜品原材料二进制存储路径
        public static string _STOREADDRESS = "_ress";//二进制文件存储路径

        /// <summary>
        /// Path.Combine adds a separator only when _SYSRUNPATH lacks a trailing one, unlike the
        /// concatenated paths above, which always insert a backslash.
        /// </summary>
        public static string _LOGINNAMEPATH = Path.Combine(_SYSRUNPATH, "_a.dat");//登录名称存储路径

        /// <summary>
        /// Twenty-three slots, all null after creation; no method in this class fills them.
        /// </summary>
        public static string[] _WEATHERINFO = new string[23];
        /// <summary>
        /// Allocated 33 by 24, but InitialSportProjects writes only rows 0 to 3 and at most columns
        /// 0 to 21, so every other cell stays null.
        /// </summary>
        public static string[,] _SPORTPROJECTS = new string[33, 24];//运动方式对照表

        /// <summary>
        /// Parallel to _SPORTPROJECTS: the cell at [level, column] holds the value for the name at
        /// the same indices. Unwritten cells keep the double default of 0, so a null name and a
        /// zero value go together.
        /// </summary>
        public static double[,] _SPORTPROJECTSENERGY = new double[4, 24];//运动方式-消耗热量对照表

        /// <summary>
        /// These private tables start as null, and being private they can be reached only from code
        /// inside Cache.
        /// </summary>
        private static DataTable _ALLRAWMATERIALTYPEDT = null;
        private static DataTable _ALLRAWMATERIALDT = null; //所有原材料
        private static DataTable _ALLDISHESTYPEDT = null;
        private static DataTable _ALLCUSTOMER = null;
        
        //存储功能、菜品、投资人等信息
        public static DataRow _DATAROW = null;
        private static DataTable _FREETEMPDATATABLE = null;

        private static DataTable _ALLCUSTOMERSPORTPROJECTS = null;//所有会员的运动方式

        private static DataTable _ALLDISHES = null; //所有菜肴
        /// <summary>
        /// A null array reference; no length is fixed until something assigns an array.
        /// </summary>
        private static DataTable[] _ALLDAYTEMPLET = null;//三餐菜谱

        /// <summary>
        /// A decimal literal, so 0.1 is held exactly rather than as the nearest binary fraction a
        /// double would store. It is public and not readonly, so any caller can change it for all
        /// others.
        /// </summary>
        public static decimal DEVIATIONVALUE = 0.1m;
        #endregion

        /// <summary>
        /// Writes fixed values into both sport arrays. The row index is the intensity level, 0 to
        /// 3. Column 0 holds the level's label, with an energy of 0, and columns from 1 up hold
        /// activities. Rows hold 8, 9, 18 and 21 activities, so each row ends at its first null
        /// column: row 0 stops at column 8, which leaves [0, 9] null and its energy at 0. Calling
        /// the method again rewrites the same values, so repeat calls leave the arrays unchanged.
        /// </summary>
        public static void InitialSportProjects()   //对应的运动方式
        {
            #region 运动方式
            // Column 0 of each row holds the level label, not an activity, and the energy cell at
            // the same index is set to 0.
            _SPORTPROJECTS[0, 0] = "极轻运动";
            _SPORTPROJECTS[0, 1] = "朗读、缝纫";
            _SPORTPROJECTS[0, 2] = "站立休息";
            _SPORTPROJECTS[0, 3] = "拉璇亲";
            _SPORTPROJECTS[0, 4] = "织毛衣";
            _SPORTPROJECTS[0, 5] = "弹钢琴、大声歌唱";
            _SPORTPROJECTS[0, 6] = "驾驶汽车";
            _SPORTPROJECTS[0, 7] = "洗碗、熨衣服";
            _SPORTPROJECTS[0, 8] = "打字";
            // Row 1 begins here; its activity names run from column 1 to column 9.
            _SPORTPROJECTS[1, 0] = "轻度运动";
            _SPORTPROJECTS[1, 1] = "扫地、洗衣服";
            _SPORTPROJECTS[1, 2] = "骑马散步";
            _SPORTPROJECTS[1, 3] = "弹奏乐器";
            _SPORTPROJECTS[1, 4] = "打扫地毯";
            _SPORTPROJECTS[1, 5] = "走路（散步）";
            _SPORTPROJECTS[1, 6] = "木工（重工作）";
            _SPORTPROJECTS[1, 7] = "拖地（轻度）";
            _SPORTPROJECTS[1, 8] = "刷油漆";
            _SPORTPROJECTS[1, 9] = "骑脚踏车（8.8公里/小时）";
            // Row 2 begins here; its activity names run from column 1 to column 18.
            _SPORTPROJECTS[2, 0] = "中度运动";
            _SPORTPROJECTS[2, 1] = "钓鱼";
            _SPORTPROJECTS[2, 2] = "骑自行车（中速）";
            _SPORTPROJECTS[2, 3] = "园艺、吸尘器扫地";
            _SPORTPROJECTS[2, 4] = "拖地（中度）";
            _SPORTPROJECTS[2, 5] = "跳舞（慢）";
            _SPORTPROJECTS[2, 6] = "走路（6.4公里/小时）";
            _SPORTPROJECTS[2, 7] = "溜冰";
            _SPORTPROJECTS[2, 8] = "棒球";
            _SPORTPROJECTS[2, 9] = "跳舞（快）";
            _SPORTPROJECTS[2, 10] = "柔软体操、舞蹈（中度-激烈）";
            _SPORTPROJECTS[2, 11] = "骑马（小跑步）";
            _SPORTPROJECTS[2, 12] = "打乒乓球";
            _SPORTPROJECTS[2, 13] = "打排球";
            _SPORTPROJECTS[2, 14] = "游泳（随意）";
            _SPORTPROJECTS[2, 15] = "舞蹈（华尔兹伦巴）";
            _SPORTPROJECTS[2, 16] = "下楼梯";
            _SPORTPROJECTS[2, 17] = "保龄球";
            _SPORTPROJECTS[2, 18] = "高尔夫球";
            // Row 3 is the widest row, using columns 1 to 21, still inside the 24 columns
            // allocated.
            _SPORTPROJECTS[3, 0] = "重度运动";
            _SPORTPROJECTS[3, 1] = "骑马（跳跃）";
            _SPORTPROJECTS[3, 2] = "篮球";
            _SPORTPROJECTS[3, 3] = "羽毛球";
            _SPORTPROJECTS[3, 4] = "赛跑";
            _SPORTPROJECTS[3, 5] = "击剑";
            _SPORTPROJECTS[3, 6] = "赛车（自由车）";
            _SPORTPROJECTS[3, 7] = "游泳（3.2公里）";
            _SPORTPROJECTS[3, 8] = "打网球";
            _SPORTPROJECTS[3, 9] = "游泳（仰式、自由式）";
            _SPORTPROJECTS[3, 10] = "骑脚踏车（20.9公里/小时）";
            _SPORTPROJECTS[3, 11] = "溜冰、划船";
            _SPORTPROJECTS[3, 12] = "竞走（8.5公里/小时）";
            _SPORTPROJECTS[3, 13] = "跳绳";
            _SPORTPROJECTS[3, 14] = "拳击";
            _SPORTPROJECTS[3, 15] = "游泳（蝶式）";
            _SPORTPROJECTS[3, 16] = "划船比赛";
            _SPORTPROJECTS[3, 17] = "跑步（16公里/小时）";
            _SPORTPROJECTS[3, 18] = "上楼梯";
            _SPORTPROJECTS[3, 19] = "滑雪";
            _SPORTPROJECTS[3, 20] = "踢足球";
            _SPORTPROJECTS[3, 21] = "跑步（8.0 公里/小时）";
            //极轻度运动
            _SPORTPROJECTSENERGY[0, 0] = 0;
            // The energy values for row 0 fill columns 1 to 8, the same columns that hold the
            // names in row 0.
            _SPORTPROJECTSENERGY[0, 1] = 1.4;
            _SPORTPROJECTSENERGY[0, 2] = 1.5;
            _SPORTPROJECTSENERGY[0, 3] = 1.6;
            _SPORTPROJECTSENERGY[0, 4] = 1.7;
            _SPORTPROJECTSENERGY[0, 5] = 1.8;
            _SPORTPROJECTSENERGY[0, 6] = 1.9;
            _SPORTPROJECTSENERGY[0, 7] = 2;
            _SPORTPROJECTSENERGY[0, 8] = 2;
            //轻度运动
            _SPORTPROJECTSENERGY[1, 0] = 0;
            _SPORTPROJECTSENERGY[1, 1] = 2.3;
            _SPORTPROJECTSENERGY[1, 2] = 2.4;
            _SPORTPROJECTSENERGY[1, 3] = 2.5;
            _SPORTPROJECTSENERGY[1, 4] = 2.6;
            _SPORTPROJECTSENERGY[1, 5] = 3;
            _SPORTPROJECTSENERGY[1, 6] = 3.3;
            // Values within a row are not sorted: column 7 here is 2.2, after 3.3 in column 6.
            // Finding a maximum or searching by value therefore cannot rely on the last column or
            // on ascending order.
            _SPORTPROJECTSENERGY[1, 7] = 2.2;
            _SPORTPROJECTSENERGY[1, 8] = 2.5;
            _SPORTPROJECTSENERGY[1, 9] = 3;
            //中度运动
            _SPORTPROJECTSENERGY[2, 0] = 0;
            _SPORTPROJECTSENERGY[2, 1] = 3.7;
            _SPORTPROJECTSENERGY[2, 2] = 3.5;
            _SPORTPROJECTSENERGY[2, 3] = 3.7;
            _SPORTPROJECTSENERGY[2, 4] = 3.9;
            _SPORTPROJECTSENERGY[2, 5] = 4;
            _SPORTPROJECTSENERGY[2, 6] = 4.4;
            _SPORTPROJECTSENERGY[2, 7] = 4.5;
            _SPORTPROJECTSENERGY[2, 8] = 4.7;
            _SPORTPROJECTSENERGY[2, 9] = 4.8;
            _SPORTPROJECTSENERGY[2, 10] = 5;
            _SPORTPROJECTSENERGY[2, 11] = 5.3;
            _SPORTPROJECTSENERGY[2, 12] = 5.4;
            _SPORTPROJECTSENERGY[2, 13] = 5.8;
            _SPORTPROJECTSENERGY[2, 14] = 6;
            _SPORTPROJECTSENERGY[2, 15] = 6.4;
            _SPORTPROJECTSENERGY[2, 16] = 7;
            // Another drop in the same row: column 16 is 7, but columns 17 and 18 fall back to 4
            // and 3.5.
            _SPORTPROJECTSENERGY[2, 17] = 4;
            _SPORTPROJECTSENERGY[2, 18] = 3.5;
            //重度运动
            _SPORTPROJECTSENERGY[3, 0] = 0;
            _SPORTPROJECTSENERGY[3, 1] = 7.7;
            _SPORTPROJECTSENERGY[3, 2] = 7.5;
            _SPORTPROJECTSENERGY[3, 3] = 7.6;
            _SPORTPROJECTSENERGY[3, 4] = 8;
            _SPORTPROJECTSENERGY[3, 5] = 8.3;
            _SPORTPROJECTSENERGY[3, 6] = 8.6;
            _SPORTPROJECTSENERGY[3, 7] = 8.9;
            _SPORTPROJECTSENERGY[3, 8] = 9;
            _SPORTPROJECTSENERGY[3, 9] = 9.3;
            _SPORTPROJECTSENERGY[3, 10] = 9.7;
            _SPORTPROJECTSENERGY[3, 11] = 10;
            _SPORTPROJECTSENERGY[3, 12] = 10.3;
            _SPORTPROJECTSENERGY[3, 13] = 12;
            _SPORTPROJECTSENERGY[3, 14] = 12.4;
            _SPORTPROJECTSENERGY[3, 15] = 14;
            _SPORTPROJECTSENERGY[3, 16] = 17;
            _SPORTPROJECTSENERGY[3, 17] = 20;
            _SPORTPROJECTSENERGY[3, 18] = 21.1;
            // Row 3 peaks at 21.1 in column 18, then columns 19 to 21 drop back to 9.5, 9 and 10.
            _SPORTPROJECTSENERGY[3, 19] = 9.5;
            _SPORTPROJECTSENERGY[3, 20] = 9;
            _SPORTPROJECTSENERGY[3, 21] = 10;

            #endregion
        }

        #region 省份城市中文
        private static string[,] _CITYS = null;

        /// <summary>
        /// Builds the region-and-city table on the first call and returns the stored array on every
        /// call, including the later calls that skip the fill.
        /// </summary>
        public static string[,] GETCITYS()
        {
            // _CITYS is private and assigned only inside this branch, so the fill runs on the
            // first call and later calls go straight to the return.
            if (_CITYS == null)
            {
                // Thirty-three rows, one per region, by 24 columns: column 0 holds the region name
                // and columns 1 onward hold its cities. The longest row, row 0, reaches column 20,
                // and the cells past each row's last city are null.
                _CITYS = new string[33, 24];
                _CITYS[0, 0] = "四川";
                _CITYS[0, 1] = "成都";
                _CITYS[0, 2] = "自贡";
                _CITYS[0, 3] = "攀枝花";
                _CITYS[0, 4] = "泸州";
                _CITYS[0, 5] = "绵阳";
                _CITYS[0, 6] = "德阳";
                _CITYS[0, 7] = "广元";
                _CITYS[0, 8] = "遂宁";
                _CITYS[0, 9] = "内江";
                _CITYS[0, 10] = "乐山";
                _CITYS[0, 11] = "宜宾";
                _CITYS[0, 12] = "广安";
                _CITYS[0, 13] = "南充";
                _CITYS[0, 14] = "达州";
                _CITYS[0, 15] = "巴中";
                _CITYS[0, 16] = "雅安";
                _CITYS[0, 17] = "眉山";
                _CITYS[0, 18] = "资阳";
                _CITYS[0, 19] = "阿坝";
                _CITYS[0, 20] = "甘孜";
                // Rows 1, 2 and 3 set only column 0, so they have no city cells, and a city scan
                // of these rows meets null at column 1 straight away.
                _CITYS[1, 0] = "天津";
                _CITYS[2, 0] = "上海";
                _CITYS[3, 0] = "重庆";
                _CITYS[4, 0] = "河北";
                _CITYS[4, 1] = "石家庄";
                _CITYS[4, 2] = "邯郸";
                _CITYS[4, 3] = "邢台";
                _CITYS[4, 4] = "保定";
                _CITYS[4, 5] = "张家口";
                _CITYS[4, 6] = "承德";
                _CITYS[4, 7] = "秦皇岛";
                _CITYS[4, 8] = "唐山";
                _CITYS[4, 9] = "沧州";
                _CITYS[4, 10] = "廊坊";
                _CITYS[4, 11] = "衡水";
                _CITYS[5, 0] = "河南";
                _CITYS[5, 1] = "开封";
                _CITYS[5, 2] = "洛阳";
                _CITYS[5, 3] = "平顶山";
                _CITYS[5, 4] = "焦作";
                _CITYS[5, 5] = "鹤壁";
                _CITYS[5, 6] = "新乡";
                _CITYS[5, 7] = "安阳";
                _CITYS[5, 8] = "濮阳";
                _CITYS[5, 9] = "许昌";
                _CITYS[5, 10] = "漯河";
                _CITYS[5, 11] = "三门峡";
                _CITYS[5, 12] = "南阳";
                _CITYS[5, 13] = "商丘";
                _CITYS[5, 14] = "周口";
                _CITYS[5, 15] = "驻马店";
                _CITYS[5, 16] = "信阳";
                _CITYS[5, 17] = "济源";
                _CITYS[5, 18] = "郑州";
                _CITYS[6, 0] = "云南";
                _CITYS[6, 1] = "昆明";
                _CITYS[6, 2] = "玉溪";
                _CITYS[6, 3] = "邵通";
                _CITYS[6, 4] = "普洱";
                _CITYS[6, 5] = "临沧";
                _CITYS[6, 6] = "保山";
                _CITYS[6, 7] = "丽江";
                _CITYS[6, 8] = "文山";
                _CITYS[6, 9] = "红河";
                _CITYS[6, 10] = "西双版纳";
                _CITYS[6, 11] = "楚雄";
                _CITYS[6, 12] = "大理";
                _CITYS[6, 13] = "德宏";
                _CITYS[6, 14] = "怒江";
                _CITYS[6, 15] = "迪庆";
                _CITYS[7, 0] = "辽宁";
                _CITYS[7, 1] = "沈阳";
                _CITYS[7, 2] = "鞍山";
                _CITYS[7, 3] = "抚顺";
                _CITYS[7, 4] = "本溪";
                _CITYS[7, 5] = "丹东";
                _CITYS[7, 6] = "锦";
                _CITYS[7, 7] = "葫芦岛";
                _CITYS[7, 8] = "营口";
                _CITYS[7, 9] = "盘锦";
                _CITYS[7, 10] = "阜新";
                _CITYS[7, 11] = "辽阳";
                _CITYS[7, 12] = "铁岭";
                _CITYS[7, 13] = "朝阳";
                _CITYS[7, 14] = "海城";
                _CITYS[8, 0] = "黑龙江";
                _CITYS[8, 1] = "哈尔滨";
                _CITYS[8, 2] = "齐齐哈尔";
                _CITYS[8, 3] = "鹤岗";
                _CITYS[8, 4] = "双鸭山";
                _CITYS[8, 5] = "鸡西";
                _CITYS[8, 6] = "大庆";
                _CITYS[8, 7] = "伊春";
                _CITYS[8, 8] = "牡丹江";
                _CITYS[8, 9] = "佳木斯";
                _CITYS[8, 10] = "七台河";
                _CITYS[8, 11] = "黑河";
                _CITYS[8, 12] = "绥化";
                _CITYS[8, 13] = "大兴安岭";
                _CITYS[8, 14] = "铁力";
                _CITYS[8, 15] = "北安";
                _CITYS[9, 0] = "湖南";
                _CITYS[9, 1] = "长沙";
                _CITYS[9, 2] = "株洲";
                _CITYS[9, 3] = "湘潭";
                _CITYS[9, 4] = "韶山";
                _CITYS[9, 5] = "衡阳";
                _CITYS[9, 6] = "岳阳";
                _CITYS[9, 7] = "常德";
                _CITYS[9, 8] = "张家界";
                _CITYS[9, 9] = "郴州";
                _CITYS[9, 10] = "益阳";
                _CITYS[9, 11] = "永州";
                _CITYS[9, 12] = "怀化";
                _CITYS[9, 13] = "娄底";
                _CITYS[9, 14] = "湘西";
                _CITYS[9, 15] = "耒阳";
                _CITYS[10, 0] = "安徽";
                _CITYS[10, 1] = "铜陵";
                _CITYS[10, 2] = "合肥";
                _CITYS[10, 3] = "淮南";
                _CITYS[10, 4] = "淮北";
                _CITYS[10, 5] = "芜湖";
                _CITYS[10, 6] = "蚌埠";
                _CITYS[10, 7] = "马鞍山";
                _CITYS[10, 8] = "当涂";
                _CITYS[10, 9] = "安庆";
                _CITYS[10, 10] = "黄山";
                _CITYS[10, 11] = "滁州";
                _CITYS[10, 12] = "阜阳";
                _CITYS[10, 13] = "毫州";
                _CITYS[10, 14] = "宿州";
                _CITYS[10, 15] = "池州";
                _CITYS[10, 16] = "六安";
                _CITYS[10, 17] = "宣城";
                _CITYS[10, 18] = "凤阳";
                _CITYS[11, 0] = "山东";
                _CITYS[11, 1] = "济南";
                _CITYS[11, 2] = "淄博";
                _CITYS[11, 3] = "枣庄";
                _CITYS[11, 4] = "东营";
                _CITYS[11, 5] = "潍坊";
                _CITYS[11, 6] = "烟台";
                _CITYS[11, 7] = "威海";
                _CITYS[11, 8] = "莱芜";
                _CITYS[11, 9] = "德州";
                _CITYS[11, 10] = "临沂";
                _CITYS[11, 11] = "聊城";
                _CITYS[11, 12] = "滨州";
                _CITYS[11, 13] = "菏泽";
                _CITYS[11, 14] = "日照";
                _CITYS[11, 15] = "泰安";
                _CITYS[11, 16] = "济宁";
                _CITYS[12, 0] = "新疆";
                _CITYS[12, 1] = "乌鲁木齐";
                _CITYS[12, 2] = "克拉玛依";
                _CITYS[12, 3] = "石河子";
                _CITYS[12, 4] = "吐鲁番";
                _CITYS[12, 5] = "哈密";
                _CITYS[12, 6] = "和田";
                _CITYS[12, 7] = "阿克苏";
                _CITYS[12, 8] = "喀什";
                _CITYS[12, 9] = "克孜勒苏柯尔克";
                _CITYS[12, 10] = "巴音";
                _CITYS[12, 11] = "昌吉";
                _CITYS[12, 12] = "塔城地区";
                _CITYS[12, 13] = "阿勒泰";
                _CITYS[12, 14] = "新疆维吾尔";
                _CITYS[12, 15] = "五家渠";
                _CITYS[13, 0] = "江苏";
                _CITYS[13, 1] = "南京";
                _CITYS[13, 2] = "无锡";
                _CITYS[13, 3] = "徐州";
                _CITYS[13, 4] = "常州";
                _CITYS[13, 5] = "苏州";
                _CITYS[13, 6] = "南通";
                _CITYS[13, 7] = "连云港";
                _CITYS[13, 8] = "淮安";
                _CITYS[13, 9] = "盐城";
                _CITYS[13, 10] = "扬州";
                _CITYS[13, 11] = "镇江";
                _CITYS[13, 12] = "泰州";
                _CITYS[13, 13] = "宿迁";
                _CITYS[14, 0] = "浙江";
                _CITYS[14, 1] = "杭州";
                _CITYS[14, 2] = "宁波";
                _CITYS[14, 3] = "温州";
                _CITYS[14, 4] = "嘉兴";
                _CITYS[14, 5] = "湖州";
                _CITYS[14, 6] = "绍兴";
                _CITYS[14, 7] = "金华";
                _CITYS[14, 8] = "衢州";
                _CITYS[14, 9] = "舟山";
                _CITYS[14, 10] = "台州";
                _CITYS[14, 11] = "丽水";
                _CITYS[15, 0] = "江西";
                _CITYS[15, 1] = "南昌";
                _CITYS[15, 2] = "景德镇";
                _CITYS[15, 3] = "萍乡";
                _CITYS[15, 4] = "九江";
                _CITYS[15, 5] = "新余";
                _CITYS[15, 6] = "鹰潭";
                _CITYS[15, 7] = "赣州";
                _CITYS[15, 8] = "吉安";
                _CITYS[15, 9] = "宜春";
                _CITYS[15, 10] = "抚州";
                _CITYS[15, 11] = "上饶";
                _CITYS[16, 0] = "湖北";
                _CITYS[16, 1] = "武汉";
                _CITYS[16, 2] = "黄石";
                _CITYS[16, 3] = "十堰";
                _CITYS[16, 4] = "宜昌";
                _CITYS[16, 5] = "襄樊";
                _CITYS[16, 6] = "荆门";
                _CITYS[16, 7] = "孝感";
                _CITYS[16, 8] = "荆州";
                _CITYS[16, 9] = "黄冈";
                _CITYS[16, 10] = "咸宁";
                _CITYS[16, 11] = "随州";
                _CITYS[16, 12] = "恩施";
                _CITYS[17, 0] = "广西";
                _CITYS[17, 1] = "南宁";
                _CITYS[17, 2] = "柳州";
                _CITYS[17, 3] = "桂林";
                _CITYS[17, 4] = "梧州";
                _CITYS[17, 5] = "北海";
                _CITYS[17, 6] = "防城巷";
                _CITYS[17, 7] = "钦州";
                _CITYS[17, 8] = "贵港";
                _CITYS[17, 9] = "玉林";
                _CITYS[17, 10] = "百色";
                _CITYS[17, 11] = "贺州";
                _CITYS[17, 12] = "河池";
                // Column 13 repeats the name already in column 1 of this row, so a lookup by city
                // name can match two cells here.
                _CITYS[17, 13] = "南宁";
                _CITYS[18, 0] = "甘肃";
                _CITYS[18, 1] = "兰州";
                _CITYS[18, 2] = "嘉峪关";
                _CITYS[18, 3] = "金昌";
                _CITYS[18, 4] = "白银";
                _CITYS[18, 5] = "天水";
                _CITYS[18, 6] = "武威";
                _CITYS[18, 7] = "张掖";
                _CITYS[18, 8] = "平凉";
                _CITYS[18, 9] = "酒泉";
                _CITYS[18, 10] = "庆阳";
                _CITYS[18, 11] = "定西";
                _CITYS[18, 12] = "陇南";
                _CITYS[18, 13] = "甘南";
                _CITYS[18, 14] = "临夏";
                _CITYS[19, 0] = "山西";
                _CITYS[19, 1] = "太原";
                _CITYS[19, 2] = "大同";
                _CITYS[19, 3] = "阳泉";
                _CITYS[19, 4] = "晋城";
                _CITYS[19, 5] = "朔州";
                _CITYS[19, 6] = "晋中";
                _CITYS[19, 7] = "忻州";
                _CITYS[19, 8] = "吕梁";
                _CITYS[19, 9] = "临汾";
                _CITYS[19, 10] = "运城";
                _CITYS[19, 11] = "长治";
                _CITYS[20, 0] = "内蒙古";
                _CITYS[20, 1] = "呼和浩特";
                _CITYS[20, 2] = "包头";
                _CITYS[20, 3] = "乌海";
                _CITYS[20, 4] = "赤峰";
                _CITYS[20, 5] = "乌兰";
                _CITYS[20, 6] = "锡林";
                _CITYS[20, 7] = "呼伦贝尔";
                _CITYS[20, 8] = "哲里";
                _CITYS[20, 9] = "鄂尔多斯";
                _CITYS[20, 10] = "巴彦淖尔";
                _CITYS[20, 11] = "阿拉善";
                _CITYS[20, 12] = "兴安";
                _CITYS[20, 13] = "通辽";
                _CITYS[21, 0] = "陕西";
                _CITYS[21, 1] = "西安";
                _CITYS[21, 2] = "铜川";
                _CITYS[21, 3] = "宝鸡";
                _CITYS[21, 4] = "咸阳";
                _CITYS[21, 5] = "渭南";
                _CITYS[21, 6] = "延安";
                _CITYS[21, 7] = "汉中";
                _CITYS[21, 8] = "榆林";
                _CITYS[21, 9] = "商洛";
                _CITYS[21, 10] = "安康";
                _CITYS[22, 0] = "吉林";
                _CITYS[22, 1] = "长春";
                // Column 2 repeats the row's own region name from column 0.
                _CITYS[22, 2] = "吉林";
                _CITYS[22, 3] = "四平";
                _CITYS[22, 4] = "通化";
                _CITYS[22, 5] = "白山";
                _CITYS[22, 6] = "松原";
                _CITYS[22, 7] = "白城";
                _CITYS[22, 8] = "延边";
                _CITYS[22, 9] = "公主岭";
                _CITYS[22, 10] = "辽源";
                _CITYS[22, 11] = "珲春";
                _CITYS[23, 0] = "福建";
                _CITYS[23, 1] = "福州";
                _CITYS[23, 2] = "厦门";
                _CITYS[23, 3] = "三明";
                _CITYS[23, 4] = "莆田";
                _CITYS[23, 5] = "泉州";
                _CITYS[23, 6] = "漳州";
                _CITYS[23, 7] = "南平";
                _CITYS[23, 8] = "龙岩";
                _CITYS[23, 9] = "宁德";
                _CITYS[24, 0] = "贵州";
                _CITYS[24, 1] = "贵阳";
                _CITYS[24, 2] = "六盆水";
                _CITYS[24, 3] = "遵义";
                _CITYS[24, 4] = "铜仁";
                _CITYS[24, 5] = "毕节";
                _CITYS[24, 6] = "安顺";
                _CITYS[24, 7] = "黔西";
                _CITYS[24, 8] = "黔东";
                _CITYS[24, 9] = "黔南";
                _CITYS[25, 0] = "广东";
                _CITYS[25, 1] = "广州";
                _CITYS[25, 2] = "珠海";
                _CITYS[25, 3] = "汕头";
                _CITYS[25, 4] = "韶关";
                _CITYS[25, 5] = "河源";
                _CITYS[25, 6] = "梅州";
                _CITYS[25, 7] = "惠州";
                _CITYS[25, 8] = "汕尾";
                _CITYS[25, 9] = "东莞";
                _CITYS[25, 10] = "中山";
                _CITYS[25, 11] = "江门";
                _CITYS[25, 12] = "佛山";
                _CITYS[25, 13] = "阳江";
                _CITYS[25, 14] = "湛江";
                _CITYS[25, 15] = "茂名";
                _CITYS[25, 16] = "肇庆";
                _CITYS[25, 17] = "云浮";
                _CITYS[25, 18] = "清远";
                _CITYS[25, 19] = "潮州";
                _CITYS[25, 20] = "揭阳";
                _CITYS[26, 0] = "西藏";
                _CITYS[26, 1] = "拉萨";
                _CITYS[26, 2] = "那曲";
                _CITYS[26, 3] = "山南";
                _CITYS[26, 4] = "昌都";
                _CITYS[26, 5] = "日喀则";
                _CITYS[26, 6] = "阿里";
                _CITYS[26, 7] = "林芝";
                // Rows 27, 30, 31 and 32 repeat the region name in column 1, so each has a single
                // city entry equal to its region.
                _CITYS[27, 0] = "北京";
                _CITYS[27, 1] = "北京";
                _CITYS[28, 0] = "宁夏";
                _CITYS[28, 1] = "银川";
                _CITYS[28, 2] = "石嘴山";
                _CITYS[28, 3] = "吴忠";
                _CITYS[28, 4] = "固原";
                _CITYS[28, 5] = "中卫";
                _CITYS[29, 0] = "海南";
                _CITYS[29, 1] = "海口";
                _CITYS[29, 2] = "詹州";
                _CITYS[29, 3] = "琼海";
                _CITYS[29, 4] = "万宁";
                _CITYS[29, 5] = "东方";
                _CITYS[29, 6] = "文昌";
                _CITYS[29, 7] = "五指山";
                _CITYS[29, 8] = "临高";
                _CITYS[29, 9] = "安定";
                _CITYS[29, 10] = "屯昌";
                _CITYS[29, 11] = "昌江";
                _CITYS[29, 12] = "白沙";
                _CITYS[29, 13] = "琼中";
                _CITYS[29, 14] = "黎水";
                _CITYS[29, 15] = "保亭";
                _CITYS[29, 16] = "乐东";
                _CITYS[30, 0] = "台湾";
                _CITYS[30, 1] = "台湾";
                _CITYS[31, 0] = "香港";
                _CITYS[31, 1] = "香港";
                _CITYS[32, 0] = "澳门";
                _CITYS[32, 1] = "澳门";
            }
            // Returns the stored array itself, not a copy, so a change a caller makes to any cell
            // is seen by every later caller of GETCITYS.
            return _CITYS;

        }
        #endregion
    }
    /// <summary>
    /// Three members with explicit numbers, so the stored integer values stay fixed even if the
    /// members are reordered.
    /// </summary>
    public enum GetDataTableType
    {
        /// <summary>
        /// Being 0, this is also the value of default(GetDataTableType) and of any field of this
        /// type that has not been assigned.
        /// </summary>
        Null = 0,
        HasData = 1,
        New = 2,
    }
}
