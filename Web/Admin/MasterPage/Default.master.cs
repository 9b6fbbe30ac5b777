/*
 * Master page class whose load event handler is empty and does nothing.
 */
using System;
using System.Web.UI;

public partial class Admin_MasterPage_Default : MasterPage
{ 
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
