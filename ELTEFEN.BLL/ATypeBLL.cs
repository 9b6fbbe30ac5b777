/*
 * Exposes the AType operations by forwarding each call unchanged to the matching ATypeDAL method
 * and returning its result, so the class keeps no state and adds no checks of its own.
 */
using System.Collections.Generic;
using ELTEFEN.MODEL;
using ELTEFEN.DAL;

namespace ELTEFEN.BLL
{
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
        /// This overload takes the whole AType, while the int overload below takes only the id.
        /// </summary>
        public static int DeleteATypeByid(AType atype)
        {
            return ATypeDAL.DeleteATypeByid(atype);
        }

        public static int DeleteATypeByid(int id)
        {
            return ATypeDAL.DeleteATypeByid(id);
        }

        public static AType GetATypebyId(int id)
        {
            return ATypeDAL.GetATypebyId(id);
        }

        public static IList<AType> GetAllAType()
        {
            return ATypeDAL.GetAllAType();
        }
    }
}
