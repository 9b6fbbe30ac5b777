/*
 * Passes Affiche reads and writes straight to AfficheDAL and returns whatever it gives back,
 * holding no state. Callers get records either as an IList of Affiche objects or, through
 * GetALLAfficheDT, as a DataTable.
 */
using System.Collections.Generic;
using ELTEFEN.MODEL;
using ELTEFEN.DAL;
using System.Data;

namespace ELTEFEN.BLL
{
    public static class AfficheBLL
    {
        /// <summary>
        /// Takes no count argument, so how many records come back is left wholly to
        /// AfficheDAL.GetTop6Affiche.
        /// </summary>
        public static IList<Affiche> GetTop6Affiche()
        {
            return AfficheDAL.GetTop6Affiche();
        }
        public static int AddAffiche(Affiche affiche)
        {
            return AfficheDAL.AddAffiche(affiche);
        }

        public static int ModifyAffichebyId(Affiche affiche)
        {
            return AfficheDAL.ModifyAffichebyId(affiche);
        }

        public static int DeleteAfficheByid(Affiche affiche)
        {
            return AfficheDAL.DeleteAfficheByid(affiche);
        }

        public static int DeleteAfficheByid(int id)
        {
            return AfficheDAL.DeleteAfficheByid(id);
        }

        public static Affiche GetAffichebyId(int id)
        {
            return AfficheDAL.GetAffichebyId(id);
        }

        public static IList<Affiche> GetAllAffiche()
        {
            return AfficheDAL.GetAllAffiche();
        }

        public static DataTable GetALLAfficheDT()
        {
            return AfficheDAL.GetALLAfficheDT();
        }
    }
}
