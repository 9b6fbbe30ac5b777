/*
 * Writes a client script into divscript on every request that builds the admin side menu by
 * calling SetMenuTitle, BeginNewMenu, AddMenuItem, EndNewMenu and SetCurrentMenu. It declares two
 * groups: one linking the article editors and ServerList.aspx, one linking UserManage.aspx.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace MirNet.Admin
{
    public class MainMenu : MirNet.UI.BasePage
    {
        protected HtmlHead Head1;
        protected HtmlGenericControl divscript;

        protected void Page_Load(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder("");
           
            sb.Append("<script language=\"JavaScript\">\n");
            
            // MenuHeight is taken from the browser's body height when the script runs, not
            // computed on the server.
            sb.Append("\t\tMenuHeight=document.body.clientHeight;\n");
            sb.Append("\t\tSetMenuTitle(\"系统管理\");\n");

            
           
           
              // Every group follows the same sequence: BeginNewMenu with an HTML header table,
              // AddMenuItem calls taking label, target page and icon, then EndNewMenu.
              sb.Append("\t\tBeginNewMenu(\"<table width=153 height=25 cellpadding='0' cellspacing='0' border='0' BACKGROUND='Img/buttontop1.gif'><tr><td align=center valign=center height=25>游戏管理</td></tr></table>\");\n");
                sb.Append("\t\tAddMenuItem(\"游戏介绍\",\"ArticleEdit.aspx\",\"Img/b1.gif\");\n");
                sb.Append("\t\tAddMenuItem(\"游戏公告\",\"ArticleEdit1.aspx\",\"Img/b1.gif\");\n");
                sb.Append("\t\tAddMenuItem(\"装备展示\",\"ArticleEdit2.aspx\",\"Img/b1.gif\");\n");
               sb.Append("\t\tAddMenuItem(\"相关下载\",\"ArticleEdit3.aspx\",\"Img/b1.gif\");\n");
               sb.Append("\t\tAddMenuItem(\"汇款方式\",\"ArticleEdit4.aspx\",\"Img/b1.gif\");\n");
                     sb.Append("\t\tAddMenuItem(\"服务器管理\",\"ServerList.aspx\",\"Img/b1.gif\");\n");
                    sb.Append("\t\tEndNewMenu();\n");

                
          
            sb.Append("\t\tBeginNewMenu(\"<table width=153 height=25 cellpadding='0' cellspacing='0' border='0' BACKGROUND='Img/buttontop1.gif'><tr><td align=center valign=center height=25>其他管理</td></tr></table>\");\n");
            sb.Append("\t\tAddMenuItem(\"用户管理\",\"UserManage.aspx\",\"Img/b1.gif\");\n");
            sb.Append("\t\tEndNewMenu();\n");
            sb.Append("\t\tSetCurrentMenu(1);\n");
            sb.Append("\t\t</script>\n");

          
            
            // InnerHtml inserts the text without encoding, so the script tags reach the browser as
            // markup.
            divscript.InnerHtml = sb.ToString();
        }
    }
}
