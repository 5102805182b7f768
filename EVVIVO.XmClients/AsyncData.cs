using System;
using System.Collections.Generic;
using System.IO;

namespace EVVIVO.XmClients
{
    /// <summary>
    /// 异步文件发送用数据参数类
    /// </summary>
    /// <typeparam name="TEntity">返回结果实体类型</typeparam>
    class AsyncData<TEntity>
    {
        /// <summary>
        /// 请求地址
        /// </summary>
        internal string RequestUrl { set; get; }

        /// <summary>
        /// 是否加密
        /// </summary>
        internal bool IsEncrypt { set; get; }

        /// <summary>
        /// 加密方式，Base64或Des
        /// </summary>
        internal EncType EncType { set; get; }

        /// <summary>
        /// 请求方式
        /// </summary>
        internal RequestMethod Method { set; get; }

        /// <summary>
        /// 参数
        /// </summary>
        internal Dictionary<string, List<Object>> Parameters { set; get; }

        /// <summary>
        /// 发送文件
        /// </summary>
        internal Dictionary<string, List<FileInfo>> ParamFiles { set; get; }

        /// <summary>
        /// 带图片发送的基本参数
        /// </summary>
        internal Dictionary<string, FileInfo> ParamImgInfos { set; get; }

        /// <summary>
        /// 带图片发送的参数
        /// </summary>
        internal Dictionary<string, Object> ParametersImgInfos { set; get; }

        /// <summary>
        /// 发送回调
        /// </summary>
        internal Action<SendResult<TEntity>> Callback { get; set; }
    }
}
