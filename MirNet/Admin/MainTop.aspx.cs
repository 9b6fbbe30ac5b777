/*
 * Admin top frame page whose load handler is empty; it renders its markup alone and gets BasePage
 * members by inheritance.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace MirNet.Admin
{
    public class MainTop : MirNet.UI.BasePage
    {
        protected HtmlForm frm;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
