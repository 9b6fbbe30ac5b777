using System.Collections.Generic;
using ELTEFEN.MODEL;
using ELTEFEN.DAL;

namespace ELTEFEN.BLL
{
    /// <summary>
    /// Every member forwards straight to ATypeDAL with no checks.
    /// </summary>
    public static class ATypeBLL
    {
        public static int AddAType(AType atype)
        {
            return ATypeDAL.AddAType(atype);
        }

        public static int ModifyATypebyId(AType atype)
        {
            return ATypeDAL.ModifyATypebyId(atype);
        }

        /// <summary>
        /// Both delete overloads exist so callers can use either a loaded AType or only its id.
        /// </summary>
        public static int DeleteATypeByid(AType atype)
        {
            return ATypeDAL.DeleteATypeByid(atype);
        }

        public static int DeleteATypeByid(int id)
        {
            return ATypeDAL.DeleteATypeByid(id);
        }

        /// <summary>
        /// Returns an AType record, not an article, despite the name.
        /// </summary>
        public static AType GetArticlebyId(int id)
        {
            return ATypeDAL.GetArticlebyId(id);
        }

        public static IList<AType> GetAllAType()
        {
            return ATypeDAL.GetAllAType();
        }
    }
}
