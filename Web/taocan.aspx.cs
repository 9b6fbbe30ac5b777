/*
 * A page class whose load handler is empty, so nothing is set or bound from code.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class taocan : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
