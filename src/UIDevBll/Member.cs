/*
 * Represents a signed-in user as an ID, a name and a role derived from the name.
 */
using System;
using UIDevCore;

namespace UIDevBll
{
    public class Member : IMember
    {
        public Member(int id, string name)
        {
            ID = id;
            Name = name;
            // The name is lowercased and compared with SysConst.AdminName. Role stores the chosen
            // ERole's integer value as text. A null name throws here.
            Role = ((int)(name.ToLower() == SysConst.AdminName ? SysEmnus.ERole.Admin : SysEmnus.ERole.Customer)).ToString();
        }

        //用户ID
        public int ID{get; set; }
        //用户名
        public string Name{get; set; }
        //角色
        public string Role{get; set; }
    }
}
