/*
 * Lists type-3 articles one page at a time, rebinding the data list on first load and whenever the
 * pager changes page.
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
public class Article : System.Web.UI.Page
{
    protected DataList DataList1;
    protected Wuqi.Webdiyer.AspNetPager AspNetPager1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            pagebind();
        }
    }

    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        pagebind();
    }
    private void pagebind()
    {
        // The total count comes from the full type-3 list, while the rows come from a separate
        // paged query using the pager's index and size.
        AspNetPager1.RecordCount = ArticleBLL.GetArticlByType(3).Count;
        DataList1.DataSource = ELTEFEN.BLL.ArticleBLL.GetArticlebypage(AspNetPager1.CurrentPageIndex, AspNetPager1.PageSize, 3);
        DataList1.DataBind();
    }
}
