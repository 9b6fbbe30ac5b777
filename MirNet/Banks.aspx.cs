/*
 * Shows the [text] row with FID 4, the text ArticleEdit4 edits, in Literal5; the query runs on the
 * first request only and the HTML is output as stored.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace MirNet
{
    public class banks : MirNet.UI.BasePage
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected Literal Literal5;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                Literal5.Text = dp.ExecuteScalar("SELECT Ftext FROM [text] WHERE FID = 4").ToString();
            }
        }
    }
}
