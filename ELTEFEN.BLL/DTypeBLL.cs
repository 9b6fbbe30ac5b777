/*
 * Forwards DType create, update, delete and lookup calls straight to DTypeDAL and returns its
 * results unchanged.
 */
using System.Collections.Generic;
using ELTEFEN.MODEL;
using ELTEFEN.DAL;

namespace ELTEFEN.BLL
{
    /// <summary>
    /// Not static, unlike ATypeBLL and AfficheBLL, but every member is static and no instance state
    /// exists.
    /// </summary>
    public  class DTypeBLL
    {
        public static int AddDType(DType dType)
        {
            return DTypeDAL.AddDType(dType);
        }

        public static int ModifyDTypebyId(DType dType)
        {
            return DTypeDAL.ModifyDTypebyId(dType);
        }

        public static int DeleteDTypeByid(DType dType)
        {
            return DTypeDAL.DeleteDTypeByid(dType);
        }

        /// <summary>
        /// Id-only overload of the delete above.
        /// </summary>
        public static int DeleteDTypeByid(int id)
        {
            return DTypeDAL.DeleteDTypeByid(id);
        }

        public static DType GetDTypebyId(int id)
        {
            return DTypeDAL.GetDTypebyId(id);
        }

        public static IList<DType> GetAllDType()
        {
            return DTypeDAL.GetAllDType();
        }
    }
}
