/*
 * Shows downloads one page at a time: the pager's total comes from the full download list, and the
 * DataList receives only the current page's rows.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

public partial class Downs : System.Web.UI.Page
{
    #region 事件处理程序

    /// <summary>
    /// 页加载
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {      
        // Postbacks skip binding here; a page change rebinds through the pager event instead.
        if (!IsPostBack)
        {
        
            pagebind();
        }
    }
    /// <summary>
    /// 页索引改变
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        pagebind();
    }
   
    #endregion


    #region 方法 
    /// <summary>
    /// 加载数据
    /// </summary>
    private void pagebind()
    {
        // Counting loads every download, so the page query below must cover the same rows or the
        // page count will not fit.
        AspNetPager1.RecordCount = ELTEFEN.BLL.DownBLL.GetAllDown().Count;
        DataList1.DataSource = ELTEFEN.BLL.DownBLL.GetDownpage(AspNetPager1.CurrentPageIndex, AspNetPager1.PageSize);
        DataList1.DataBind();
    }
    #endregion
}
