/*
 * Lists every ServerList row in DataList1 on each request, postbacks included; a page size of 0
 * turns paging off and the pager text BindBoundControl returns is dropped.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace MirNet
{
    public class RenvinexServer :MirNet.UI.BasePage
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected DataList DataList1;

        protected void Page_Load(object sender, EventArgs e)
        {
            DataTable dt = dp.ExecuteDataTable("SELECT * FROM [ServerList]");
            BindBoundControl(dt, DataList1, 0);
        }
    }
}
