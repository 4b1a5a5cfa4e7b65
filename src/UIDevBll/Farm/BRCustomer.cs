/*
 * Customer account logic: RunFunction maps a short function code to one handler. Each handler
 * deserializes the posted text into an M_Customer or a dictionary, runs NBearLite queries on the
 * customer table, and returns a bool or a query result as an object. Register and Login pass a
 * Member built from the row's id and name to UIPremission.SetCurrentUser, and Logout passes null
 * there. The personal-centre handlers read the id back through UIPremission.CurrentUser, so they
 * depend on an earlier successful login or registration. Passwords are written only through
 * PasswordHelper.Hash and compared only through PasswordHelper.Check.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.Data.Common;
using UIDevCore;
using DataAccess;
using NBearLite;
using CommonUtility.Utility;

namespace UIDevBll.Farm
{
    public class BRCustomer
    {
        /// <summary>
        /// 所有的 function
        /// </summary>
        public static object RunFunction(string fnCode, string postContent, ref string error)
        {
            // An unknown code leaves rs null and error untouched, so the caller gets null with no
            // message.
            object rs = null;
            switch (fnCode)
            { 
                // 会员相关的方法, 含客户端与服务器端
                case "fcur01":
                    rs = Register(postContent, ref error);
                    break;
                case "fcul02":
                    rs = Login(postContent, ref error);
                    break;

                // 用户管理
                case "fcus03":
                    rs = SelectCustomer(postContent);
                    break;
                case "fcuu04":
                    rs = SetStateByIDs(postContent);
                    break;

                // 个人中心
                case "fcug05":
                    rs = GetSelfInf(postContent, ref error);
                    break;
                case "fcug06":
                    rs = GetCustomerByID(postContent);
                    break;
                case "fcul07":
                    rs = Logout();
                    break;
                case "fcus08":
                    rs = SaveCustomer(postContent, ref error);
                    break;
                case "fcuu09":
                    rs = UpdatePassword(postContent, ref error);
                    break;
            }
            return rs;
        }


        #region 客户端功能

        /// <summary>
        /// Creates an account only if no existing name matches the posted one when case is ignored.
        /// For example, posting "Tom" when "tom" exists sets error to SysMessage.Register_Name and
        /// returns false. A new row starts with state 1, the current time as last login, and a
        /// hashed password.
        /// </summary>
        public static object Register(string postContent, ref string error)
        {
            M_Customer mCustomer = postContent.DeserializeData<M_Customer>();

            // Counts rows by ID whose lower-cased name equals the lower-cased posted name; zero
            // means the name is free.
            int i = DBHelper.GetTotalRecord(M_Customer.Table.IDColumn, M_Customer.Table.C_Name.ToLower() == mCustomer.C_Name.ToLower());
            if (i == 0)
            {
                object rs = DBHelper.DB.Insert(M_Customer.Table)
                    .AddColumn(M_Customer.Table.C_Name, mCustomer.C_Name)
                    .AddColumn(M_Customer.Table.C_Email, mCustomer.C_Email)
                    .AddColumn(M_Customer.Table.C_Phone, mCustomer.C_Phone)
                    .AddColumn(M_Customer.Table.C_Address, mCustomer.C_Address)
                    .AddColumn(M_Customer.Table.C_Desc, mCustomer.C_Desc)
                    .AddColumn(M_Customer.Table.C_Password, PasswordHelper.Hash(mCustomer.C_Password))
                    .AddColumn(M_Customer.Table.C_State, 1)
                    .AddColumn(M_Customer.Table.C_LastLoginDate, DateTime.Now)
                    .ExecuteReturnAutoIncrementID(M_Customer.Table.C_ID);
                // ExecuteReturnAutoIncrementID yields the generated C_ID; if it is null, the
                // method falls through to return false without setting error.
                if (rs != null)
                {
                    mCustomer.C_ID = Convert.ToInt32(rs);
                    Member m = new Member(mCustomer.C_ID, mCustomer.C_Name);
                    UIPremission.SetCurrentUser(m);
                    return true;
                }
            }
            else
            {
                error = SysMessage.Register_Name;
            }
            return false;
        }

        /// <summary>
        /// Finds the id of an active (state 1) customer with exactly the posted name, then checks
        /// the password in CheckPassword with a second query. Only then is the last-login time
        /// stamped and the member set as current. A failure returns false without setting error.
        /// </summary>
        public static object Login(string postContent, ref string error)
        {
            M_Customer mCustomer = postContent.DeserializeData<M_Customer>();

            ModalAdapter<M_Customer> cusAda = new ModalAdapter<M_Customer>(M_Customer.Table);
            mCustomer.C_ID = cusAda.Select(M_Customer.Table.C_ID).Where(M_Customer.Table.C_State == 1
                && M_Customer.Table.C_Name == mCustomer.C_Name).GetSection().ToScalar<int>();
            // The && short-circuits, so CheckPassword runs only when the lookup gave a positive
            // id.
            if (mCustomer.C_ID > 0 && CheckPassword(mCustomer.C_ID, mCustomer.C_Password))
            {
                DBHelper.DB.Update(M_Customer.Table).AddColumn(M_Customer.Table.C_LastLoginDate, DateTime.Now)
                    .Where(M_Customer.Table.C_ID == mCustomer.C_ID).Execute();
                Member m = new Member(mCustomer.C_ID, mCustomer.C_Name);
                UIPremission.SetCurrentUser(m);
                return true;
            }
            return false;
        }

        #endregion

        #region 管理员功能


        /// <summary>
        /// Builds the admin customer list without the password, address or description columns. It
        /// adds a substring filter on name and an equality filter on state when each condition is
        /// present, then hands the adapter and settings to UIHelper.GetResponseListData.
        /// </summary>
        public static object SelectCustomer(string postContent)
        {
            PostListSetting ps = UIHelper.GetListSetting(postContent);
            ModalAdapter<M_Customer> ada = new ModalAdapter<M_Customer>(M_Customer.Table);
            ada.Select(M_Customer.Table.C_ID, M_Customer.Table.C_Name, M_Customer.Table.C_Email, M_Customer.Table.C_Phone,
                 M_Customer.Table.C_State, M_Customer.Table.C_LastLoginDate);

            if (ps.HasCondition)
            {
                var mm = ps.getCondition(M_Customer.Table.C_Name);
                if (mm != null) ada.Where(M_Customer.Table.C_Name.Contains(mm.ToString()));
                mm = ps.getCondition(M_Customer.Table.C_State);
                if (mm != null) ada.Where(M_Customer.Table.C_State == mm);
            }

            return UIHelper.GetResponseListData<M_Customer>(ps, ada);
        }

        /// <summary>
        /// Expects post text with a "state" value and an "ids" string of comma-separated ids; a
        /// missing key throws KeyNotFoundException. Only rows whose state differs from the target
        /// are updated. For example, ids "3,5" with state 0, where row 3 is already 0, updates one
        /// row and returns true; a request that changes nothing returns false.
        /// </summary>
        public static object SetStateByIDs(string postContent)
        {
            if (!string.IsNullOrEmpty(postContent))
            {
                var dic = postContent.DeserializeData<Dictionary<string, object>>();
                if (dic != null && dic.Count > 0)
                {
                    var state = dic["state"];
                    return DBHelper.DB.Update(M_Customer.Table)
                        .AddColumn(M_Customer.Table.C_State, state)
                        .Where(M_Customer.Table.C_State != state & M_Customer.Table.IDColumn.In(dic["ids"].ToString().Split(','))).Execute() > 0;
                }
            }
            return false;
        }

        #endregion

        #region 个人中心


        /// <summary>
        /// Returns the profile of the customer that a new UIPremission instance reports as current.
        /// </summary>
        public static object GetSelfInf(string postContent, ref string error)
        {
            var up = new UIPremission();
            return GetCustomerByID(up.CurrentUser.ID);
        }

        private static object GetCustomerByID(object id)
        {
            ModalAdapter<M_Customer> ada = new ModalAdapter<M_Customer>(M_Customer.Table);
            return ada.Select(M_Customer.Table.C_ID, M_Customer.Table.C_Name, M_Customer.Table.C_Email, M_Customer.Table.C_Phone, M_Customer.Table.C_Address,
                M_Customer.Table.C_LastLoginDate, M_Customer.Table.C_State, M_Customer.Table.C_Desc).Where(M_Customer.Table.IDColumn == id).GetData();
        }

        /// <summary>
        /// Fetches the stored hash for id as a scalar and lets PasswordHelper.Check compare it with
        /// the plain password.
        /// </summary>
        private static bool CheckPassword(int id, string password)
        {
            ModalAdapter<M_Customer> ada = new ModalAdapter<M_Customer>(M_Customer.Table);
            return PasswordHelper.Check(password, ada.Select(M_Customer.Table.C_Password).Where(M_Customer.Table.IDColumn == id).GetScalar());
        }

        public static bool Logout()
        {
            UIPremission.SetCurrentUser(null);
            return true;
        }

        /// <summary>
        /// Updates only email, phone, address and description of the current user; name, password
        /// and state cannot change here. Returns true only when exactly one row was updated.
        /// </summary>
        public static object SaveCustomer(string postContent, ref string error)
        {
            UIPremission up = new UIPremission();
            M_Customer mCustomer = postContent.DeserializeData<M_Customer>();
            int i = DBHelper.DB.Update(M_Customer.Table).AddColumn(M_Customer.Table.C_Email, mCustomer.C_Email)
                .AddColumn(M_Customer.Table.C_Phone, mCustomer.C_Phone)
                .AddColumn(M_Customer.Table.C_Address, mCustomer.C_Address)
                .AddColumn(M_Customer.Table.C_Desc, mCustomer.C_Desc)
                .Where(M_Customer.Table.IDColumn == up.CurrentUser.ID).Execute();
            return i == 1;
        }

        /// <summary>
        /// Requires the posted OldPsd to match the stored hash before hashing and writing the new
        /// C_Password; on a mismatch, error gets SysMessage.User_OldPsd.
        /// </summary>
        public static object UpdatePassword(string postContent, ref string error)
        {
            UIPremission up = new UIPremission();
            M_Customer mCustomer = postContent.DeserializeData<M_Customer>();
            if (CheckPassword(up.CurrentUser.ID, mCustomer.OldPsd))
            {
                return DBHelper.DB.Update(M_Customer.Table).AddColumn(M_Customer.Table.C_Password, PasswordHelper.Hash(mCustomer.C_Password))
                    .Where(M_Customer.Table.IDColumn == up.CurrentUser.ID)
                    .Execute() == 1;
            }
            else
            {
                error = SysMessage.User_OldPsd;
                return false;
            }
        }

        #endregion
    }
}
