/*
 * Forwards site-wide text settings to FootDAL: title, keywords and description are read one at a
 * time but written together by UpdataTitle, while footer and QQ text travel as Foot objects.
 */
using ELTEFEN.MODEL;
using ELTEFEN.DAL;

namespace ELTEFEN.BLL
{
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
        /// Takes all three values in one call with no way to skip any, and each is handed to
        /// FootDAL as given.
        /// </summary>
        public static int UpdataTitle(string title,string KeyWords,string Description)
        {
            return FootDAL.UpdataTitle(title,KeyWords,Description);
        }
        public static Foot GetFootText()
        {
            return FootDAL.GetFootText();
        }

        public static int ModifyFootText(Foot foot)
        {
            return FootDAL.ModifyFootText(foot);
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
