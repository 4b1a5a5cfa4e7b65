/*
 * Defines the logged-in user kept in the session. Role is a string that PostHttpHandler parses as
 * an integer.
 */
namespace UIDevCore
{
    /// <summary>
    /// 登录用户
    /// </summary>
    public interface IMember
    {
        int ID { get; set; }
        string Name { get; set; }
        string Role { get; set; }
    }
}
