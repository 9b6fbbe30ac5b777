/*
 * Manages rows of the ServerList table with one MultiView, where ViewList shows a paged grid and
 * ViewEdit a form. ViewState["FID"] carries the mode across postbacks: "-1" means submit inserts a
 * new row, and any other value is the key of the row being edited. btnAdd_Click and
 * gvDataList_RowEditing set it and switch to the form; submit and delete run their SQL and reply
 * with an alert script that reloads ServerList.aspx in list mode.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace MirNet.Admin
{
    public class ServerList :MirNet.UI.BasePage
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected MultiView MultiView1;
        protected View ViewList;
        protected GridView gvDataList;
        protected Label lblTs;
        protected Button btnAdd;
        protected View ViewEdit;
        protected TextBox txtFName;
        protected TextBox txtFIP;
        protected HtmlTableRow Tr2;
        protected TextBox txtFTime;
        protected DropDownList ddlFState;
        protected Button btnSubmit0;
        protected Button btnExit0;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                MultiView1.SetActiveView(ViewList);
                BindList();
            }
        }

        private void BindList()
        {
            DataTable dt = dp.ExecuteDataTable("SELECT * FROM [ServerList]");
            // Ten rows per page; BindBoundControl takes the page from the CurrentIndex query value
            // and returns the pager HTML placed in lblTs.
            lblTs.Text = BindBoundControl(dt, gvDataList, 10);
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            MultiView1.SetActiveView(ViewEdit);
            ViewState["FID"] = "-1";
        }
         
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            int b = -1;

            // ViewState["FID"] is set only by btnAdd_Click or gvDataList_RowEditing, so the form
            // must be reached through one of them.
            if (ViewState["FID"].ToString() == "-1")
            {
                // OleDb binds ? marks by position, so the parameters follow the column list order
                // FUrl, FName, FState, FTime; their names do not matter.
                b = dp.ExecuteNonQuery("insert into [ServerList](FUrl,FName,FState,FTime) values(?,?,?,?)",
                    new OleDbParameter("FUrl", txtFIP.Text),
                    new OleDbParameter("FName", txtFName.Text),
                    new OleDbParameter("FState", ddlFState.SelectedValue),
                    new OleDbParameter("FTime", txtFTime.Text));
            }
            else 
            {

             
                // The update lists columns in another order (FUrl, FTime, FName, FState) and the
                // parameters follow it; the row key from ViewState is appended to the statement
                // text.
                b = dp.ExecuteNonQuery("update [ServerList] set FUrl = ?,FTime = ?,FName = ?,FState=? where fid=" + ViewState["FID"],
                    new OleDbParameter("FUrl", txtFIP.Text),
                    new OleDbParameter("FTime", txtFTime.Text),
                    new OleDbParameter("FName", txtFName.Text),
                    new OleDbParameter("FState", ddlFState.SelectedValue));
            }
            if (b > 0)
            {
                Response.Write("<script>alert('数据提交成功！');location.href='ServerList.aspx'</script>");
            }
            else
            {
                Response.Write("<script>alert('数据提交失败！');location.href='ServerList.aspx'</script>");
            }

        }

        protected void gvDataList_RowEditing(object sender, GridViewEditEventArgs e)
        {
            // DataKeys[...]["FID"] works only when the grid's key names include FID; the same key
            // is stored so submit updates this row.
            DataRow dr = dp.ExecuteDataRow("SELECT * FROM ServerList WHERE FID = " + gvDataList.DataKeys[e.NewEditIndex]["FID"].ToString());
            ViewState["FID"] = gvDataList.DataKeys[e.NewEditIndex]["FID"].ToString();
            txtFIP.Text = dr["FUrl"].ToString();
            txtFName.Text = dr["FName"].ToString();
            txtFTime.Text = dr["FTime"].ToString();
            // SelectedValue throws when the stored FState matches none of the dropdown's items.
            ddlFState.SelectedValue = dr["FState"].ToString();
            MultiView1.SetActiveView(ViewEdit);
        }
        
        /// <summary>
        /// A redirect drops ViewState, so Page_Load treats the reload as a first request and shows
        /// the list again.
        /// </summary>
        protected void btnExit_Click(object sender, EventArgs e)
        {
            Response.Redirect("ServerList.aspx");
        }

          

        protected void gvDataList_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            int r=dp.ExecuteNonQuery("DELETE FROM [ServerList] WHERE FID = " + gvDataList.DataKeys[e.RowIndex]["FID"].ToString());
            if (r > 0)
            {
                Response.Write("<script>alert('删除操作成功！');location.href='ServerList.aspx'</script>");
            }
            else
            {
                Response.Write("<script>alert('删除操做失败！');location.href='ServerList.aspx'</script>");
            }
        }
        protected void gvDataList_RowDataBound(object sender, GridViewRowEventArgs e)
        {

        }

        protected void txtFIP0_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
