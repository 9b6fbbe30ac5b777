/*
 * Code-behind for a user control that shortens titles for display; Page_Load does nothing.
 */
using System;

public partial class UserControl_Gonggao : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    public string cut(object title)
    {
        string title2 = Convert.ToString(title);
        if (title2.Length > 17)
        {
            // A 20-character title becomes its first 17 characters plus "..", 19 in all.
            title2 = title2.Substring(0, 17) + "..";
            return title2;
        }
        else
        {
            return title2;
        }
    }
}
