/*
 * Resolves relative paths such as "Products\\abc.jpg" under the site's Upload folder, so that
 * uploaded files can be named, saved and deleted. MapPath serves both Delete and UploadFile.
 * UploadFile also resolves the result fully and refuses to save when the path lands outside the
 * folder.
 */
using System;
using System.IO;
using System.Web;

namespace CommonUtility.IO
{
    /// <summary>
    /// 网站 Upload 目录下的文件, 路径如 "Products\\abc.jpg"
    /// </summary>
    public static class FileTools
    {
        private static readonly string UploadFolder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Upload"));

        private static string MapPath(string path)
        {
            // Backslashes in the stored path become the platform separator, so these paths still
            // resolve where '/' is the separator. A rooted path makes Path.Combine return it
            // unchanged.
            return Path.Combine(UploadFolder, path.Replace('\\', Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// 新的唯一文件名, 扩展名与 name 相同
        /// </summary>
        public static string GetNewFileName(string name)
        {
            // The result is 32 hex digits without dashes, followed by the extension with its dot.
            // For example, "a.jpg" gives "<32 hex>.jpg".
            return Guid.NewGuid().ToString("N") + Path.GetExtension(name);
        }

        /// <summary>
        /// 两个文件的扩展名是否相同
        /// </summary>
        public static bool CheckExtName(string name1, string name2)
        {
            return string.Equals(Path.GetExtension(name1), Path.GetExtension(name2), StringComparison.OrdinalIgnoreCase);
        }

        public static void Delete(string path)
        {
            string file = MapPath(path);
            if (File.Exists(file))
                File.Delete(file);
        }

        /// <summary>
        /// 保存上传的文件; path 不在 Upload 目录下时不保存, 答 false
        /// </summary>
        public static bool UploadFile(HttpPostedFile file, string path)
        {
            string fullPath = Path.GetFullPath(MapPath(path));
            // GetFullPath has already collapsed any "..". Appending the separator keeps a sibling
            // folder such as "Upload2", and the Upload folder itself, from passing.
            if (!fullPath.StartsWith(UploadFolder + Path.DirectorySeparatorChar))
                return false;
            // Creates any missing subfolders, such as "Products", before saving.
            Directory.CreateDirectory(Path.GetDirectoryName(fullPath));
            file.SaveAs(fullPath);
            return true;
        }
    }
}
