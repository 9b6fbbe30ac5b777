/*
 * Lists all products one page at a time, rebinding the data list on first load and whenever the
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
public class banben : System.Web.UI.Page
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
        // The pager's total is the count of every product, and the rows are fetched separately for
        // its current index and page size.
        AspNetPager1.RecordCount = ELTEFEN.BLL.ProductBLL.GetAllProduct().Count;
        DataList1.DataSource = ELTEFEN.BLL.ProductBLL.GetProbypage(AspNetPager1.CurrentPageIndex, AspNetPager1.PageSize);
        DataList1.DataBind();
    }
}
