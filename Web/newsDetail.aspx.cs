/*
 * Shows one article picked by the num query value, filling its title, publisher, date and content
 * on first load only.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ELTEFEN.BLL;
using ELTEFEN.MODEL;
public class newsDetail : System.Web.UI.Page
{
    protected Label lblTitle;
    protected Label lblpublisher;
    protected Label lbldate;
    protected Literal licounter;

    protected void Page_Load(object sender, EventArgs e)
    {

    if (!IsPostBack)
    {
        // A missing num becomes 0, while non-numeric text throws.
        int id = Convert.ToInt32(Request.QueryString["num"]);
        ELTEFEN.MODEL.Article ar = ELTEFEN.BLL.ArticleBLL.GetArticlebyId(id);
        lblTitle.Text = ar.ATitle;
        lblpublisher.Text = ar.APublisher;
        // The add date is shown as stored, with no formatting applied here.
        lbldate.Text = ar.AAddDate;
        licounter.Text = ar.AContent;
    }
    }
}
