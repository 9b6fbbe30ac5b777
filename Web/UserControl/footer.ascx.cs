/*
 * Each page load copies the Text returned by FootBLL.GetFootText into Literal1.
 */
using System;
using ELTEFEN.BLL;

public partial class UserControl_footer : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Literal1.Text = FootBLL.GetFootText().Text;       
    }
}
