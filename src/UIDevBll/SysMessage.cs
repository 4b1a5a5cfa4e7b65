/*
 * Holds two message code strings, under Register_Name and User_OldPsd.
 */
using UIDevCore;
using NBearLite;
using UIDevBll;
using CommonUtility;
using DataAccess;

namespace UIDevBll
{
    public struct SysMessage
    {
        public const string Register_Name = "m001";
        public const string User_OldPsd = "m006";
    }
}
