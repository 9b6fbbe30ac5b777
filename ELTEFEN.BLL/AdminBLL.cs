/*
 * Forwards the admin lookup by name and password, and admin updates, straight to AdminDAL and
 * returns its results unchanged.
 */
using ELTEFEN.MODEL;
using ELTEFEN.DAL;

namespace ELTEFEN.BLL
{
    public class AdminBLL
    {
        public static Admin getAdmin(string username, string userpass)
        {
            return AdminDAL.getAdmin(username, userpass);
        }

        public static int upAdmin(Admin admin)
        {
            return AdminDAL.upAdmin(admin);
        }
    }
}
