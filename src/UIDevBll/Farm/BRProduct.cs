/*
 * Handles product requests: RunFunction routes a function code to a static handler that receives
 * the raw posted string. Two list handlers build filtered ModalAdapter queries, one over every
 * product and one limited to enabled products. Single reads and deletes treat the string as a
 * product ID. SaveProduct inserts or updates a product from JSON and keeps the photo file under
 * PhotoPath in step with the row, either reusing or replacing the stored file name.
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
	/// Products
	/// </summary>
	public class BRProduct
    {
        /// <summary>
        /// Folder prefix for product photos; P_PhotoPath stores only the file name.
        /// </summary>
        public const string PhotoPath = "Products\\";
        /// <summary>
        /// An unrecognised fnCode matches no case and returns null.
        /// </summary>
        public static object RunFunction(string fnCode, string postContent, ref string error)
        {
            object rst = null;
            switch (fnCode)
            {
                case "fps02":
                    rst = SelectProduct(postContent);
                    break;
                case "fps03":
                    rst = SaveProduct(postContent);
                    break;
                case "fpg04":
                    rst = GetProductByID(postContent);
                    break;
                case "fpd05":
                    rst = DelProductByID(postContent);
                    break;
                case "fpg06":
                    rst = GetProductList(postContent);
                    break;
            }
            return rst;
        }

        /// <summary>
        /// Name is a substring filter, while type and enabled flag are exact matches, each applied
        /// only when the list settings supply a value.
        /// </summary>
        public static object SelectProduct(string postContent)
        {
            var setting = UIHelper.GetListSetting(postContent);
            ModalAdapter<M_Products> ada = new ModalAdapter<M_Products>(UIDevBll.M_Products.Table);
            ada.Select(UIDevBll.M_Products.Table.IDColumn, UIDevBll.M_Products.Table.P_Name,
                UIDevBll.M_Products.Table.P_Price, UIDevBll.M_Products.Table.P_PhotoPath,
                UIDevBll.M_Products.Table.P_Enabled, UIDevBll.M_Products.Table.P_Type,
                UIDevBll.M_Products.Table.P_UpdateDate);
            if (setting.HasCondition)
            {
                object obj = setting.getCondition(UIDevBll.M_Products.Table.P_Name);
                if (obj != null)
                    ada.Where(UIDevBll.M_Products.Table.P_Name.Contains(obj.ToString()));
                obj = setting.getCondition(UIDevBll.M_Products.Table.P_Type);
                if (obj != null)
                    ada.Where(UIDevBll.M_Products.Table.P_Type == obj);
                obj = setting.getCondition(UIDevBll.M_Products.Table.P_Enabled);
                if (obj != null)
                    ada.Where(UIDevBll.M_Products.Table.P_Enabled == obj);
            }
            return UIHelper.GetResponseListData<M_Products>(setting, ada);
        }
        /// <summary>
        /// Always limited to P_Enabled == 1, so no enabled filter is read from the settings; it
        /// returns only ID, name, price and photo path.
        /// </summary>
        private static object GetProductList(string postContent)
        {
            var setting = UIHelper.GetListSetting(postContent);
            ModalAdapter<M_Products> ada = new ModalAdapter<M_Products>(UIDevBll.M_Products.Table);
            ada.Select(UIDevBll.M_Products.Table.IDColumn, UIDevBll.M_Products.Table.P_Name,
                UIDevBll.M_Products.Table.P_Price, UIDevBll.M_Products.Table.P_PhotoPath)
                .Where(UIDevBll.M_Products.Table.P_Enabled == 1);
            if (setting.HasCondition)
            {
                object obj = setting.getCondition(UIDevBll.M_Products.Table.P_Name);
                if (obj != null)
                    ada.Where(UIDevBll.M_Products.Table.P_Name.Contains(obj.ToString()));
                obj = setting.getCondition(UIDevBll.M_Products.Table.P_Type);
                if (obj != null)
                    ada.Where(UIDevBll.M_Products.Table.P_Type == obj);
            }
            return UIHelper.GetResponseListData<M_Products>(setting, ada);
        }

        public static object SaveProduct(string postContent)
        {
            // OldPath comes from the posted JSON and is kept only if it is a plain file name equal
            // to the photo name stored for P_ID; otherwise it is cleared, and no existing file is
            // reused or deleted. A missing row or NULL column never equals a string, so OldPath is
            // cleared then too.
            var mdl = CommonUtility.Utility.JsonHelper.DeserializeData<M_Products>(postContent);
            string newPath = null;
            if (!string.IsNullOrEmpty(mdl.OldPath) && !IsPlainFileName(mdl.OldPath))
                mdl.OldPath = null;
            if (!string.IsNullOrEmpty(mdl.OldPath) && !mdl.OldPath.Equals(new ModalAdapter<M_Products>(UIDevBll.M_Products.Table)
                .Select(UIDevBll.M_Products.Table.P_PhotoPath).Where(UIDevBll.M_Products.Table.IDColumn == mdl.P_ID).GetScalar()))
                mdl.OldPath = null;
            // When FileTools.CheckExtName accepts the new photo path together with the old name,
            // the old name is reused and OldPath cleared so that file is kept; otherwise a new
            // name is generated and the old file is deleted after a successful save.
            if (!string.IsNullOrEmpty(mdl.OldPath))
            {
                if (FileTools.CheckExtName(mdl.P_PhotoPath, mdl.OldPath))
                {
                    newPath = mdl.OldPath;
                    mdl.OldPath = null;
                }
            }
            if (newPath == null)
                newPath = FileTools.GetNewFileName(mdl.P_PhotoPath);
            NBearLite.SaveSqlSection section = DBHelper.DB.Save(UIDevBll.M_Products.Table).AddColumn(UIDevBll.M_Products.Table.P_Name, mdl.P_Name)
                .AddColumn(UIDevBll.M_Products.Table.P_Price, mdl.P_Price)
                .AddColumn(UIDevBll.M_Products.Table.P_Shipping, mdl.P_Shipping)
                .AddColumn(UIDevBll.M_Products.Table.P_Type, mdl.P_Type)
                .AddColumn(UIDevBll.M_Products.Table.P_Capacity, mdl.P_Capacity)
                .AddColumn(UIDevBll.M_Products.Table.P_Special, mdl.P_Special)
                .AddColumn(UIDevBll.M_Products.Table.P_Desc, mdl.P_Desc)
                .AddColumn(UIDevBll.M_Products.Table.P_Enabled, mdl.P_Enabled)
                .AddColumn(UIDevBll.M_Products.Table.P_UpdateDate, DateTime.Now)
                .AddColumn(UIDevBll.M_Products.Table.P_PhotoPath, newPath);
            // A positive P_ID restricts the save to that product's row; with no ID no row
            // condition is added.
            if (mdl.P_ID > 0)
                section.Where(UIDevBll.M_Products.Table.IDColumn == mdl.P_ID);
            // Returns the prefixed photo path when exactly one row was saved, for example
            // "Products\p.jpg" for a kept name "p.jpg"; any other count returns an empty string
            // and leaves the old file in place.
            if (section.Execute() == 1)
            {
                if (!string.IsNullOrEmpty(mdl.OldPath))
                    FileTools.Delete(PhotoPath + mdl.OldPath);
                return PhotoPath + newPath;
            }
            return string.Empty;
        }

        /// <summary>
        /// Rejects names containing any character from Path.GetInvalidFileNameChars, which includes
        /// '/', as well as "." and "..": "a/b.jpg" and ".." fail, while "p.jpg" passes.
        /// </summary>
        private static bool IsPlainFileName(string name)
        {
            return name.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0
                && name != "." && name != "..";
        }

        public static object GetProductByID(string postContent)
        {
            ModalAdapter<M_Products> ada = new ModalAdapter<M_Products>(UIDevBll.M_Products.Table);
            // Treats postContent as the product ID.
            return ada.Select().Where(UIDevBll.M_Products.Table.IDColumn == postContent).GetData();
        }

        public static object DelProductByID(string postContent)
        {
            if (!string.IsNullOrEmpty(postContent))
            {
                ModalAdapter<M_Products> ada = new ModalAdapter<M_Products>(UIDevBll.M_Products.Table);
                // The photo name is read before the row is deleted; the file is removed only after
                // exactly one row goes, and the length check also skips a DBNull value, whose
                // ToString is empty.
                var path = ada.Select(UIDevBll.M_Products.Table.P_PhotoPath).Where(UIDevBll.M_Products.Table.IDColumn == postContent).GetScalar();
                if (DBHelper.DelModalByID(UIDevBll.M_Products.Table, postContent) == 1)
                {
                    if (path != null)
                    {
                        string p = path.ToString();
                        if (p.Length > 0)
                            FileTools.Delete(PhotoPath + p);
                    }
                    return true;
                }
            }
            return false;
        }
	}
}
