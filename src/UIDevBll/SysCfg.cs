/*
 * Declares login roles, from NoLogin 0 to Admin 2, and the constant admin account name.
 */
using UIDevCore;
using CommonUtility;

namespace UIDevBll
{
    public struct SysEmnus
    {
        public enum ERole
        {
            NoLogin = 0, Customer = 1, Admin = 2
        }
    }

    public static class SysConst
    {
        public const string AdminName = "admin";
    }
}
