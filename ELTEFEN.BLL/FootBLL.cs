using ELTEFEN.MODEL;
using ELTEFEN.DAL;

namespace ELTEFEN.BLL
{
    /// <summary>
    /// Reads and writes site title, keywords, description and footer text through FootDAL.
    /// </summary>
    public static class FootBLL
    {
        public static string GetTitle()
        {
            return FootDAL.GetTitle();
        }

        public static string GetKeyWords()
        {
            return FootDAL.GetKeyWords();
        }

        public static string GetDescription()
        {
            return FootDAL.GetDescription();
        }
        /// <summary>
        /// All three values are written in one call, so callers must supply every one even to
        /// change a single value.
        /// </summary>
        public static int UpdataTitle(string title,string KeyWords,string Description)
        {
            return FootDAL.UpdataTitle(title,KeyWords,Description);
        }
        /// <summary>
        /// Calls a FootDAL method named for products; it still returns the Foot record.
        /// </summary>
        public static Foot GetFootText()
        {
            return FootDAL.GetProductbyId();
        }

        /// <summary>
        /// Also backed by a product-named FootDAL method, which takes the Foot to save.
        /// </summary>
        public static int ModifyFootText(Foot foot)
        {
            return FootDAL.ModifyProductbyId(foot);
        }

        /// <summary>
        /// qq
        /// </summary>
        public static Foot GetQQText()
        {
            return FootDAL.GetQQText();
        }
        public static int UpdataQQText(Foot foot)
        {
            return FootDAL.UpdataQQText(foot);
        }
    }
}
