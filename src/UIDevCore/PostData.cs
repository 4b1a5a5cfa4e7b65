namespace UIDevCore
{
    /// <summary>
    /// 页面提交的数据: 功能编号与内容
    /// </summary>
    public class PostData
    {
        public string No { get; set; }
        public string Body { get; set; }
    }
}
