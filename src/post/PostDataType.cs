namespace velvolio.post
{
    /// <summary>
    /// 操作提交的数据类型
    /// </summary>
    public enum PostDataType
    {
        /// <summary>
        /// 字符串或已经进行UrlEncode编码后字符串，当为该类型时，不进行UrlEncode编码
        /// </summary>
        String,

        /// <summary>
        /// 字符串或已经进行UrlEncode编码后字符串, 当为该类型时，需要按UTF8编码到byte[]然后提交
        /// </summary>
        Byte,

        /// <summary>
        /// 文件路径，提交时把文件的byte[]提交到服务器
        /// </summary>
        FilePath
    }
}
