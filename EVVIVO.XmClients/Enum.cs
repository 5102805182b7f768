namespace EVVIVO.XmClients
{
    /// <summary>
    /// 请求类型Content-Type
    /// </summary>
    public enum EncType
    {
        /// <summary>
        /// 表单提交（ 纯文本 + 文件 ）: multipart/form-data
        /// </summary>
        MultipartFormData,
        /// <summary>
        /// 表单提交（纯文本）: application/x-www-form-urlencoded
        /// </summary>
        ApplicationXWwwFormUrlencoded
    }

    /// <summary>
    /// Members are named exactly like the HTTP verbs, so ToString() yields the method token.
    /// </summary>
    public enum RequestMethod
    {
        GET,
        POST,
        PUT,
        DELETE
    }
}
