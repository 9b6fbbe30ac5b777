/*
 * Shows the [text] row with FID 0, the content ArticleEdit edits, in Literal1, querying only on
 * the first request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace MirNet
{
    public class Game : MirNet.UI.BasePage
    {
        protected HtmlForm form1;
        protected Literal Literal1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                Literal1.Text = dp.ExecuteScalar("SELECT Ftext FROM [text] WHERE FID = 0").ToString();
            }
        }
    }
}
