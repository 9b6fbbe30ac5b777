/*
 * Forwards Friend add, edit, delete and list calls to FriendDAL and returns its results unchanged;
 * unlike most sibling classes there is no id-only delete or single-record lookup.
 */
using System.Collections.Generic;
using ELTEFEN.MODEL;
using ELTEFEN.DAL;

namespace ELTEFEN.BLL
{
    public class FriendBLL
    {
        public static int AddF(Friend f)
        {
            return FriendDAL.AddF(f);
        }
        public static int ModifyFriendbyId(Friend f)
        {
            return FriendDAL.ModifyFriendbyId(f);
        }

        public static int DeleteFriendByid(Friend f)
        {
            return FriendDAL.DeleteFriendByid(f);
        }
        public static IList<Friend> GetAllF()
        {
            return FriendDAL.GetAllF();
        }
    }
}
