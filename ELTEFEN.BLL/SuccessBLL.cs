using System.Collections.Generic;
using ELTEFEN.MODEL;
using ELTEFEN.DAL;

namespace ELTEFEN.BLL
{
    /// <summary>
    /// Not static though all members are; each call forwards unchanged to SuccessDAL.
    /// </summary>
    public class SuccessBLL
    {
        /// <summary>
        /// The parameter is a Success record despite its one-letter name.
        /// </summary>
        public static int AddS(Success f)
        {
            return SuccessDAL.AddS(f);
        }
        public static int ModifySbyId(Success f)
        {
            return SuccessDAL.ModifySbyId(f);
        }

        public static int DeleteSByid(Success f)
        {
            return SuccessDAL.DeleteSByid(f);
        }
        public static IList<Success> GetAllS()
        {
            return SuccessDAL.GetAllS();
        }
    }
}
