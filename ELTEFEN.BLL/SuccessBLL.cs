/*
 * Forwards Success add, edit, delete and list calls to SuccessDAL and returns its results
 * unchanged; the class is not static but all its members are, so it needs no instance.
 */
using System.Collections.Generic;
using ELTEFEN.MODEL;
using ELTEFEN.DAL;

namespace ELTEFEN.BLL
{
    public class SuccessBLL
    {
        public static int AddS(Success success)
        {
            return SuccessDAL.AddS(success);
        }
        public static int ModifySbyId(Success success)
        {
            return SuccessDAL.ModifySbyId(success);
        }

        public static int DeleteSByid(Success success)
        {
            return SuccessDAL.DeleteSByid(success);
        }
        public static IList<Success> GetAllS()
        {
            return SuccessDAL.GetAllS();
        }
    }
}
