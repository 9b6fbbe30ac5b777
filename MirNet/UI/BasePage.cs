/*
 * Gives every derived page a lazily built DataProvider and shared helpers. The dp property creates
 * the provider on first use from the "con" connection string and reuses it for the rest of that
 * page instance, so all queries in one request share one connection object. The helpers bind
 * tables to list and paged controls, copy filtered rows, map physical paths to app-relative URLs,
 * record logins in ss_User and stream a table as an Excel download.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace MirNet.UI
{
    public class BasePage : System.Web.UI.Page
    {
        private DataProvider _dp;
        /// <summary>
        /// A provider assigned through the setter replaces the lazily built one, which is created
        /// only while _dp is null.
        /// </summary>
        public DataProvider dp
        {
            get
            {
                if (_dp == null)
                {
                    _dp = new DataProvider(System.Configuration.ConfigurationManager.ConnectionStrings["con"].ConnectionString);
                }
                return _dp;
            }
            set { _dp = value; }

        }

        #region 数据控件绑定控件
        /// <summary>
        /// Binds only when the table has rows; an empty table leaves the control's items and field
        /// settings as they were.
        /// </summary>
        public void BindListControl(DataTable dt, ListControl ListControl1, string DataValueField, string DataTextField)
        {
            if (dt.Rows.Count > 0)
            {
                ListControl1.DataValueField = DataValueField;
                ListControl1.DataTextField = DataTextField;
                ListControl1.DataSource = dt;
                ListControl1.DataBind();
            }
        }
        #endregion



        #region 使查询条件
        /// <summary>
        /// Returns a new table with dt's columns holding copies of the rows FilterExpression
        /// selects, in DataTable.Select syntax such as "FState = 1"; dt is unchanged and an empty
        /// expression copies every row.
        /// </summary>
        public DataTable FilterTable(DataTable dt, string FilterExpression)
        {
            DataTable data = dt.Clone();
            DataRow[] dr = dt.Select(FilterExpression);
            for (int i = 0; i < dr.Length; i++)
            {
                data.Rows.Add(dr[i].ItemArray);
            }
            return data;
        }
        #endregion

        #region 转化路径
        /// <summary>
        /// 物理路径转化为相对路径
        /// </summary>
        /// <param name="PhysicalPath"></param>
        /// <returns></returns>
        public static string PhysicalToUrl(string PhysicalPath)
        {
            // With application path D:\app\ and input D:\app\img\a.gif, removing the prefix gives
            // img\a.gif, then ~/img\a.gif, then ~/img/a.gif; the "//" replace collapses a doubled
            // slash left by a leading separator.
            string str = PhysicalPath.Replace(HttpContext.Current.Request.PhysicalApplicationPath, "");
            str = "~/" + str;
            return str.Replace("\\", "/").Replace("//", "/");
        }
        #endregion
        #region 返回日期格式的字符
        /// <summary>
        /// Fourteen digits of local time, year through second, so names built from it sort in time
        /// order.
        /// </summary>
        public static string GetTimeFile()
        {
            return DateTime.Now.ToString("yyyyMMddHHmmss");//年月日时分秒
        }
        #endregion

        #region 设置登陆信息
        /// <summary>
        /// Stores the current time as text and the client address on the user's ss_User row, null
        /// values going in as empty strings, and returns false when no row matched.
        /// </summary>
        public bool SetUser(string strUser, string strGroup)
        {
            string sql;
            sql = "UPDATE [ss_User] SET FLastTime = ?, FLastIp = ? WHERE (FUser = ?)";
            if (dp.ExecuteNonQuery(sql,
                new OleDbParameter("FLastTime", System.DateTime.Now.ToString()),
                new OleDbParameter("FLastIp", Request.UserHostAddress ?? ""),
                new OleDbParameter("FUser", strUser ?? "")) == 0)
            {
                return false;
            }
            return true;
        }

        public string GetRoleID()
        {
            if (Session["UserGroup"] != null)
                return Session["UserGroup"].ToString();
            return "0";
        }

        /// <summary>
        /// Looks up the ss_Group name for the session's group id; without a group it returns a
        /// fixed fallback label.
        /// </summary>
        public string GetRoleName()
        {
            if (Session["UserGroup"] != null)
                return dp.ExecuteScalar("SELECT FName FROM ss_Group WHERE (FID = " + Session["UserGroup"].ToString().Trim() + ")").ToString();
            return "未知用户";
        }
        #endregion

        #region 将表格导出Excel
        /// <summary>
        /// 将DataTable的信息导出Excel。
        /// </summary>
        /// <param name="dt">导出的数据表</param>
        /// <returns>导出是否成功</returns>
        public bool ExportExcel(DataTable dt)
        {
            // Renders dt through an in-memory DataGrid and writes the HTML table with an Excel
            // content type, gb2312 encoding and an attachment name, so the browser saves it as
            // ExportFile.xls.
            int index;
            try
            {
                DataGrid dgExport = new DataGrid();
                dgExport.AllowPaging = false;
                dgExport.DataSource = dt .DefaultView ;//显示所有的记录
                dgExport.DataBind();
                for (index = 0; index < dgExport.Items.Count; index++)
                {
                    {
                        // The Excel number format "@" keeps cells 0 and 4 as text, so values such
                        // as long digit strings are not converted to numbers.
                        dgExport.Items[index].Cells[0].Attributes.Add("style", "vnd.ms-excel.numberformat: @");////设置字符串类型
                    }

                    dgExport.Items[index].Cells[4].Attributes.Add("style", "vnd.ms-excel.numberformat: @");////设置字符串类型


                    // Cell 6 is shortened to year-month-day only in rows with more than seven
                    // cells; text DateTime.Parse cannot read throws before any output and the
                    // method returns false.
                    if (dgExport.Items[index].Cells.Count > 7)
                        dgExport.Items[index].Cells[6].Text = DateTime.Parse(dgExport.Items[index].Cells[6].Text).ToString("yyyy-MM-dd");
                    ////将时间内容设置成短时间格式


                }


                Response.Clear();
                Response.Buffer = true;
                Response.Charset = "gb2312";
                Response.ContentEncoding = System.Text.Encoding.GetEncoding("gb2312");
                Response.ContentType = "application/ms-excel";
                Response.AppendHeader("Content-Disposition", "attachment;filename= ExportFile.xls");
                System.IO.StringWriter stringWrite = new System.IO.StringWriter();
                HtmlTextWriter htmlWrite = new HtmlTextWriter(stringWrite);
                dgExport.RenderControl(htmlWrite);
                Response.Write(stringWrite.ToString());
                Response.End();
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region 绑定DataGrid控件
        /// <summary>
        /// Binds one page of Table and returns pager HTML. A missing, non-numeric or non-positive
        /// CurrentIndex query value gives page 0. Example: 25 rows, PageCount 10, CurrentIndex=1
        /// shows rows 11 to 20, and the pager reads 1/2 with next and last links both 2.
        /// </summary>
        public string BindBoundControl(DataTable Table, System.Web.UI.WebControls.CompositeDataBoundControl datagrid, int PageCount)
        {
            PagedDataSource PageSource = new PagedDataSource();
            int CurrentIndex = 0;
            if (Request.QueryString["CurrentIndex"] != null && int.TryParse(Request.QueryString["CurrentIndex"].Trim(), out CurrentIndex) && CurrentIndex > 0)
            {
                CurrentIndex = int.Parse(Request.QueryString["CurrentIndex"]);
            }
            else
            {
                CurrentIndex = 0;
            }

            PageSource.DataSource = Table.DefaultView;
            // A page size of 0 lists every row, as .NET's PagedDataSource takes it (Mono's would list none).
            PageSource.AllowPaging = PageCount > 0;
            // With paging off PagedDataSource reports one page, so the pager reads 0/0 with page
            // size 0.
            PageSource.PageSize = PageCount;
            PageSource.CurrentPageIndex = CurrentIndex;

            // Link targets are zero-based: previous is CurrentIndex-1 even on page 0, and the
            // resulting -1 is read back as page 0; next is capped at the last page.
            string Pagination = @"页次:<font color=red><b>{0}</b></font>/<b>{1}</b>,每页显示:<b>{2}</b>,总数:<b>{3}</b> <a href=""javascript:location.href=BuildUrlString('CurrentIndex',0)"">首页</a> <a href=""javascript:location.href=BuildUrlString('CurrentIndex'," + (CurrentIndex - 1) + @")"">上一页</a> <a href=""javascript:location.href=BuildUrlString('CurrentIndex'," + ((CurrentIndex + 1 > PageSource.PageCount - 1) ? (PageSource.PageCount - 1) : CurrentIndex + 1) + @")"">下一页</a> <a href=""javascript:location.href=BuildUrlString('CurrentIndex'," + (PageSource.PageCount - 1) + @")"">尾页</a>";

            datagrid.DataSource = PageSource;
            datagrid.DataBind();

            return string.Format(Pagination, CurrentIndex, PageSource.PageCount - 1, PageSource.PageSize, Table.Rows.Count);
        }

        /// <summary>
        /// Same paging and pager text as the overload above, for DataList, DataGrid and other
        /// BaseDataList controls.
        /// </summary>
        public string BindBoundControl(DataTable Table, System.Web.UI.WebControls.BaseDataList datagrid, int PageCount)
        {
            PagedDataSource PageSource = new PagedDataSource();
            int CurrentIndex = 0;
            if (System.Web.HttpContext.Current.Request.QueryString["CurrentIndex"] != null && int.TryParse(System.Web.HttpContext.Current.Request.QueryString["CurrentIndex"].Trim(), out CurrentIndex) && CurrentIndex > 0)
            {
                CurrentIndex = int.Parse(Request.QueryString["CurrentIndex"]);
            }
            else
            {
                CurrentIndex = 0;
            }

            PageSource.DataSource = Table.DefaultView;
            // A page size of 0 lists every row, as .NET's PagedDataSource takes it (Mono's would list none).
            PageSource.AllowPaging = PageCount > 0;
            PageSource.PageSize = PageCount;
            PageSource.CurrentPageIndex = CurrentIndex;

            string Pagination = @"页次:<font color=red><b>{0}</b></font>/<b>{1}</b>,每页显示:<b>{2}</b>,总数:<b>{3}</b> <a href=""javascript:location.href=BuildUrlString('CurrentIndex',0)"">首页</a> <a href=""javascript:location.href=BuildUrlString('CurrentIndex'," + (CurrentIndex - 1) + @")"">上一页</a> <a href=""javascript:location.href=BuildUrlString('CurrentIndex'," + ((CurrentIndex + 1 > PageSource.PageCount - 1) ? (PageSource.PageCount - 1) : CurrentIndex + 1) + @")"">下一页</a> <a href=""javascript:location.href=BuildUrlString('CurrentIndex'," + (PageSource.PageCount - 1) + @")"">尾页</a>";

            datagrid.DataSource = PageSource;
            datagrid.DataBind();

            return string.Format(Pagination, CurrentIndex, PageSource.PageCount - 1, PageSource.PageSize, Table.Rows.Count);
        }
        #endregion
    }
}
