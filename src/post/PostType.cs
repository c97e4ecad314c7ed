namespace velvolio.post
{
    /// <summary>
    /// 返回的Cookie类型
    /// </summary>
    public enum ResultCookieType
    {
        /// <summary>
        /// 只返回字符串类型的Cookie
        /// </summary>
        String,

        /// <summary>
        /// 以CookieCollection类型返回Cookie
        /// </summary>
        CookieCollection
    }

    /// <summary>
    /// 返回的数据类型
    /// </summary>
    public enum ResultType
    {
        /// <summary>
        /// 表示只返回字符串类型的数据
        /// </summary>
        String,

        /// <summary>
        /// 表示返回字符串和byte[]类型的数据
        /// </summary>
        Byte
    }
}
