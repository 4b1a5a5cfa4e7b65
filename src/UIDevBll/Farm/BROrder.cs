/*
 * Handles order requests: RunFunction routes a function code to a static handler that receives the
 * raw posted string. Query handlers parse list settings or an ID and build ModalAdapter queries
 * over Orders. Some of these queries are inner-joined to Customer through the shared JoinTable
 * fields. Write handlers deserialize an M_Orders from JSON and run NBearLite insert or update
 * sections. An attached document is kept under the FilePath folder with its generated name stored
 * in the row, and the file is removed only after its row is deleted.
 */
using System;
using System.Linq;
using System.Data;
using System.Web;
using System.Web.SessionState;
using NBearLite;
using DataAccess;
using UIDevCore;
using CommonUtility;
using CommonUtility.IO;
using __UIDevBll;
namespace UIDevBll.Farm
{
	/// <summary>
	/// Orders
	/// </summary>
	public class BROrder
    {
        /// <summary>
        /// Folder prefix for order documents; rows store only the file name, and this prefix is
        /// added when a path is returned or deleted.
        /// </summary>
        public const string FilePath = "Orders\\";
        public static JoinTable joinCus;
        public static JoinTable joinOneCus;
        /// <summary>
        /// Built once per type. Both are inner joins on C_ID, so orders without a matching customer
        /// row are left out; joinOneCus adds the document name and path for single-order reads.
        /// </summary>
        static BROrder()
        {
            joinCus = new JoinTable(UIDevBll.M_Customer.Table, UIDevBll.M_Orders.Table.C_ID == UIDevBll.M_Customer.Table.C_ID, DataAccess.EJoinType.Inner, 
                UIDevBll.M_Orders.Table.O_ID, UIDevBll.M_Orders.Table.O_Content, UIDevBll.M_Orders.Table.O_State, UIDevBll.M_Orders.Table.O_IsComplete,
                UIDevBll.M_Orders.Table.O_Date,UIDevBll.M_Orders.Table.O_UpdateTime, UIDevBll.M_Customer.Table.C_Name, UIDevBll.M_Customer.Table.C_ID);
            joinOneCus = new JoinTable(UIDevBll.M_Customer.Table, UIDevBll.M_Orders.Table.C_ID == UIDevBll.M_Customer.Table.C_ID, DataAccess.EJoinType.Inner,
                UIDevBll.M_Orders.Table.O_ID, UIDevBll.M_Orders.Table.O_Content, UIDevBll.M_Orders.Table.O_State, UIDevBll.M_Orders.Table.O_IsComplete,
                UIDevBll.M_Orders.Table.O_Date, UIDevBll.M_Orders.Table.O_UpdateTime, UIDevBll.M_Customer.Table.C_Name, UIDevBll.M_Orders.Table.O_DocName,  UIDevBll.M_Orders.Table.O_DocPath, UIDevBll.M_Orders.Table.O_DocName);
        
        }
        /// <summary>
        /// An unrecognised fnCode matches no case and returns null.
        /// </summary>
        public static object RunFunction(string fnCode, string postContent, ref string error)
        {
            object rst = null;
            switch (fnCode)
            {
                case "fos01":
                    rst = SelectDatas(postContent);
                    break;
                case "fos02":
                    rst = SaveEntity(postContent);
                    break;
                case "fod03":
                    rst = DelByID(postContent);
                    break;
                case "fog04":
                    rst = GetMyDatas(postContent);
                    break;
                case "fog05":
                    rst = GetEntityByID(postContent);
                    break;
                case "fou06":
                    rst = UpdateOrderState(postContent);
                    break;
            }
            return rst;
        }
        /// <summary>
        /// Each filter applies only when the list settings carry a value for it: completion is
        /// matched exactly, state and customer name by substring. Results sort ascending by
        /// completion flag, then oldest order date first.
        /// </summary>
        public static object SelectDatas(string postContent)
        {
            var setting = UIHelper.GetListSetting(postContent);
            ModalAdapter<M_Orders> ada = new ModalAdapter<M_Orders>(UIDevBll.M_Orders.Table);
            ada.Join(joinCus);
            if (setting.HasCondition)
            {
                object obj = setting.getCondition(UIDevBll.M_Orders.Table.O_IsComplete);
                if (obj != null)
                    ada.Where(UIDevBll.M_Orders.Table.O_IsComplete== obj);
                obj = setting.getCondition(UIDevBll.M_Orders.Table.O_State);
                if (obj != null)
                    ada.Where(UIDevBll.M_Orders.Table.O_State.Contains(obj.ToString()));
                obj = setting.getCondition(UIDevBll.M_Customer.Table.C_Name);
                if (obj != null)
                    ada.Where(UIDevBll.M_Customer.Table.C_Name.Contains(obj.ToString()));
                
            }
            ada.Order(UIDevBll.M_Orders.Table.O_IsComplete.Asc, UIDevBll.M_Orders.Table.O_Date.Asc);
            return UIHelper.GetResponseListData<M_Orders>(setting, ada);
        }
        /// <summary>
        /// 获取登录用户的订单
        /// </summary>
        /// <param name="postContent"></param>
        /// <returns></returns>
        public static object GetMyDatas(string postContent)
        {
            // Returns null, not an empty list, when nobody is logged in; otherwise only the
            // current user's orders, most recently updated first.
            var login = new UIPremission();
            if (login.IsLogin)
            {
                var setting = UIHelper.GetListSetting(postContent);
                ModalAdapter<M_Orders> ada = new ModalAdapter<M_Orders>(UIDevBll.M_Orders.Table);
                ada.Select(UIDevBll.M_Orders.Table.O_ID, UIDevBll.M_Orders.Table.O_Content, UIDevBll.M_Orders.Table.O_State, UIDevBll.M_Orders.Table.O_IsComplete,
                UIDevBll.M_Orders.Table.O_Date, UIDevBll.M_Orders.Table.O_UpdateTime).Where(UIDevBll.M_Orders.Table.C_ID == login.CurrentUser.ID)
                    .Order(UIDevBll.M_Orders.Table.O_UpdateTime.Desc, UIDevBll.M_Orders.Table.O_IsComplete.Asc);

                return UIHelper.GetResponseListData<M_Orders>(setting, ada);
            }
            return null;
        }
        /// <summary>
        /// 保存订单
        /// </summary>
        /// <param name="postContent"></param>
        /// <returns></returns>
        public static object SaveEntity(string postContent)
        {
            var login = new UIPremission();
            if (login.IsLogin)
            {
                // The customer ID comes from the session user rather than the posted JSON, and the
                // order date comes from the server clock.
                var mdl = CommonUtility.Utility.JsonHelper.DeserializeData<M_Orders>(postContent);
                string newPath = null;
                NBearLite.InsertSqlSection ins = DBHelper.DB.Insert(M_Orders.Table)
                    .AddColumn(UIDevBll.M_Orders.Table.O_Content, mdl.O_Content)
                    .AddColumn(UIDevBll.M_Orders.Table.C_ID, login.CurrentUser.ID)
                    .AddColumn(UIDevBll.M_Orders.Table.O_Date, DateTime.Now);
                // A posted document path becomes O_DocName, and a generated name is stored as
                // O_DocPath; if GetNewFileName returned "x.doc", the method would return
                // "Orders\x.doc".
                if (!string.IsNullOrEmpty(mdl.O_DocPath))
                {
                    newPath = FileTools.GetNewFileName(mdl.O_DocPath);
                    ins.AddColumn(UIDevBll.M_Orders.Table.O_DocPath,newPath)
                        .AddColumn(UIDevBll.M_Orders.Table.O_DocName,mdl.O_DocPath);
                }
                // Returns the prefixed document path, true when no document was posted, or false
                // when not logged in or when the insert did not affect exactly one row.
                if (ins.Execute() == 1)
                {
                    if (newPath != null)
                        return FilePath+newPath;
                    return true;
                }
            }
            return false;
        }
        public static object GetEntityByID(string postContent)
        {
            ModalAdapter<M_Orders> ada = new ModalAdapter<M_Orders>(UIDevBll.M_Orders.Table);
            return ada.Join(joinOneCus).Where(UIDevBll.M_Orders.Table.IDColumn == postContent).GetData();
        }
        public static object DelByID(string postContent)
        {
            if (!string.IsNullOrEmpty(postContent))
            {
                ModalAdapter<M_Orders> ada = new ModalAdapter<M_Orders>(UIDevBll.M_Orders.Table);
                // The document path is read before the delete, as it cannot be looked up once the
                // row is gone.
                var path = ada.Select(UIDevBll.M_Orders.Table.O_DocPath).Where(UIDevBll.M_Orders.Table.IDColumn == postContent).GetScalar();
                if (DBHelper.DelModalByID(UIDevBll.M_Orders.Table, postContent) == 1)
                {
                    // A NULL column may come back as DBNull, whose ToString is empty, so the
                    // length check also skips that case.
                    if(path!=null)
                    {
                        var p = path.ToString();
                        if(p.Length>0)
                            FileTools.Delete(FilePath + p);
                    }
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 更新订单状态
        /// </summary>
        /// <param name="postContent"></param>
        /// <returns></returns>
        public static object UpdateOrderState(string postContent)
        {
            // Writes only state, completion flag and a server timestamp for the posted O_ID; the
            // result is true only when exactly one row changed.
            var mdl = CommonUtility.Utility.JsonHelper.DeserializeData<UIDevBll.M_Orders>(postContent);
            return DBHelper.DB.Update(UIDevBll.M_Orders.Table)
                .AddColumn(UIDevBll.M_Orders.Table.O_State,mdl.O_State)
                .AddColumn(UIDevBll.M_Orders.Table.O_IsComplete,mdl.O_IsComplete)
                .AddColumn(UIDevBll.M_Orders.Table.O_UpdateTime,System.DateTime.Now)
                .Where(UIDevBll.M_Orders.Table.IDColumn == mdl.O_ID).Execute() == 1;
        }
	}
}
