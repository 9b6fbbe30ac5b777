/*
 * Code-behind for a user control whose Page_Load handler does nothing.
 */
using System;

public partial class UserControl_sucess : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
