/*
 * Shows the [text] row with FID 1, which ArticleEdit1 edits, in Literal2, reading it from the
 * database on the first request only.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace MirNet
{
    public class Article : MirNet.UI.BasePage
    {
        protected HtmlForm form1;
        protected Literal Literal2;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                Literal2.Text = dp.ExecuteScalar("SELECT Ftext FROM [text] WHERE FID = 1").ToString();
            }
        }
    }
}
