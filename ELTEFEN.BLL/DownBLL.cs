/*
 * Routes Down operations to DownDAL: paging, type lookups, the full list as objects or a
 * DataTable, edits, and a hit setter. Each method returns what the DAL returns, and the class
 * itself stores nothing.
 */
using System.Collections.Generic;
using ELTEFEN.MODEL;
using ELTEFEN.DAL;
using System.Data;

namespace ELTEFEN.BLL
{
    public static class DownBLL
    {
        /// <summary>
        /// Takes the hit value from the caller and sends it on as given, so any counting up happens
        /// before this call or inside DownDAL.
        /// </summary>
        public static void sethit(int hit, int id)
        {
            DownDAL.sethit(hit, id);
        }

        public static IList<Down> GetDownpage(int currentIndex, int pageSize)
        {
            return DownDAL.GetDownpage(currentIndex, pageSize);
        }
        public static int AddDown(Down down)
        {
            return DownDAL.AddDown(down);
        }

        public static int ModifyDownbyId(Down down)
        {
            return DownDAL.ModifyDownbyId(down);
        }

        public static int DeleteDownByid(Down down)
        {
            return DownDAL.DeleteDownByid(down);
        }

        public static int DeleteDownByid(int id)
        {
            return DownDAL.DeleteDownByid(id);
        }

        public static Down GetDownbyId(int id)
        {
            return DownDAL.GetDownbyId(id);
        }

        public static IList<Down> GetAllDown()
        {
            return DownDAL.GetAllDown();
        }

        /// <summary>
        /// Takes a type id only, with no paging values.
        /// </summary>
        public static IList<Down> GetDownType(int typeid)
        {
            return DownDAL.GetDownType(typeid);
        }

        public static DataTable GetALLDownDT()
        {
            return DownDAL.GetALLDownDT();
        }
    }
}
