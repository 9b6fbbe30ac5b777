using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ELTEFEN.MODEL;
using ELTEFEN.BLL;

public partial class newsDetail : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // A missing num gives 0, and a non-numeric value throws a FormatException.
            int num = Convert.ToInt32(Request.QueryString["num"]);
            // The query string selects which single article is read on each first load.
            ELTEFEN.MODEL.Article art = ELTEFEN.BLL.ArticleBLL.GetArticlebyId(num);
            lblTitle.Text = art.ATitle;
            lblpublisher.Text = art.APublisher;
            lbldate.Text = art.AAddDate.ToString();
            licounter.Text = art.AContent;
        }
    }
}
