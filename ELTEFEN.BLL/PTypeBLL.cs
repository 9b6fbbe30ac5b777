/*
 * Forwards PType create, update, delete and lookup calls to PTypeDAL and returns its results
 * unchanged, with no state or checks here.
 */
using System.Collections.Generic;
using ELTEFEN.MODEL;
using ELTEFEN.DAL;

namespace ELTEFEN.BLL
{
    public static class PTypeBLL
    {
        public static int AddPType(PType ptype)
        {
            return PTypeDAL.AddPType(ptype);
        }

        public static int ModifyPTypebyId(PType ptype)
        {
            return PTypeDAL.ModifyPTypebyId(ptype);
        }

        /// <summary>
        /// Takes the whole PType; the next overload takes only its id, and both go straight to
        /// PTypeDAL.
        /// </summary>
        public static int DeletePTypeByid(PType ptype)
        {
            return PTypeDAL.DeletePTypeByid(ptype);
        }

        public static int DeletePTypeByid(int id)
        {
            return PTypeDAL.DeletePTypeByid(id);
        }

        public static PType GetPTypebyId(int id)
        {
            return PTypeDAL.GetPTypebyId(id);
        }

        public static IList<PType> GetAllPType()
        {
            return PTypeDAL.GetAllPType();
        }


    }
}
