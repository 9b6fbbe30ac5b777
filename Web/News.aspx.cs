using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ELTEFEN.MODEL;
using ELTEFEN.BLL;

public partial class News : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Binds only on first load; later page changes rebind through the pager event.
            pagebind();
        }
    }

    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        pagebind();
    }

    private void pagebind()
    {
        // The type 4 here must match the type passed to GetArticlebypage, or the page count will not
        // fit the rows served.
        this.AspNetPager1.RecordCount = ELTEFEN.BLL.ArticleBLL.GetArticlByType(4).Count;
        DataList1.DataSource = ELTEFEN.BLL.ArticleBLL.GetArticlebypage(AspNetPager1.CurrentPageIndex, AspNetPager1.PageSize, 4);
        DataList1.DataBind();
    }
}
