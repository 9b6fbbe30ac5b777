/*
 * Looks up and updates the administrator account in the admin table through DBHelper, storing and
 * matching passwords as the hex MD5 text that AdminMd5 produces. getAdmin hashes the supplied
 * password and matches both columns in one parameterised query. upAdmin hashes the new password
 * the same way before writing, so later logins compare like with like.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;
using ELTEFEN.MODEL;
using System.Security.Cryptography;

namespace ELTEFEN.DAL
{
    public class AdminDAL
    {
        /// <summary>
        /// 获取admin表中管理员信息
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="userpass">密码</param>
        /// <returns></returns>
        public static Admin getAdmin(string username, string userpass)
        {
            string OleDb = "select * from admin where username = @username and userpass = @userpass";
            // OleDb binds parameters by position, not by name, so this order must follow the order
            // of the placeholders in the SQL.
            OleDbParameter[] param = 
            { 
                new OleDbParameter("@username", username),
                new OleDbParameter("@userpass", AdminMd5(userpass))
            };

            using (OleDbDataReader reader = DBHelper.GetReader(OleDb, param))
            {
                if (reader.Read())
                {
                    Admin admin = new Admin();
                    admin.Id = Convert.ToInt32(reader["id"]);
                    admin.Username = Convert.ToString(reader["username"]);
                    admin.Userpass = Convert.ToString(reader["userpass"]);
                    reader.Close();

                    return admin;
                }
                reader.Close();

                return null;
            }
        }

        /// <summary>
        /// 根据管理员id更新管理员
        /// </summary>
        /// <param name="admin"></param>
        /// <returns></returns>
        public static int upAdmin(Admin admin)
        {
            // Writes to the row whose id is 1, whatever admin.Id holds.
            string safeOleDb = "UPDATE [admin] SET [username] = @username, [userpass] = @userpass WHERE [id] = 1";
            OleDbParameter[] param = 
            { 
                new OleDbParameter("@username", admin.Username ?? string.Empty),
                new OleDbParameter("@userpass", AdminMd5(admin.Userpass))
            };
            int res = DBHelper.ExecuteCommand(safeOleDb, param);

            return res;
        }

        /// <summary>
        /// 使用md5对字符串进行加密
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public static string AdminMd5(string password)
        {
            string md = "";
            MD5 md5 = MD5.Create();
            byte[] md5Out = md5.ComputeHash(Encoding.UTF8.GetBytes(password));

            for (int i = 0; i < md5Out.Length; i++)
            {
                // Each byte becomes uppercase hex with no zero padding: 0x0A gives "A" and 0xFF
                // gives "FF", so the result can be shorter than 32 characters.
                md += md5Out[i].ToString("X");
            }
            return md;
        }
    }
}
