<%@ Page Language="C#" AutoEventWireup="true" Inherits="MirNet.Admin.ServerList" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>服务器管理</title>
    <script type="text/javascript">
        // The list's pager links: this page's url with the query value key set to value.
        function BuildUrlString(key, value) {
            var parts = [];
            var query = location.search.substring(1).split('&');
            for (var i = 0; i < query.length; i++) {
                if (query[i] && query[i].split('=')[0] != key) {
                    parts.push(query[i]);
                }
            }
            parts.push(key + '=' + encodeURIComponent(value));
            return location.pathname + '?' + parts.join('&');
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <h3>服务器管理</h3>
    <asp:MultiView ID="MultiView1" runat="server">
        <asp:View ID="ViewList" runat="server">
            <asp:GridView ID="gvDataList" runat="server" AutoGenerateColumns="false" DataKeyNames="FID"
                OnRowEditing="gvDataList_RowEditing" OnRowDeleting="gvDataList_RowDeleting" OnRowDataBound="gvDataList_RowDataBound">
                <Columns>
                    <asp:BoundField DataField="FName" HeaderText="服务器名称" />
                    <asp:BoundField DataField="FUrl" HeaderText="地址" />
                    <asp:BoundField DataField="FState" HeaderText="状态" />
                    <asp:BoundField DataField="FTime" HeaderText="开放时间" />
                    <asp:CommandField ShowEditButton="true" ShowDeleteButton="true" EditText="编辑" DeleteText="删除" />
                </Columns>
            </asp:GridView>
            <p><asp:Label ID="lblTs" runat="server" /></p>
            <asp:Button ID="btnAdd" runat="server" Text="添加服务器" OnClick="btnAdd_Click" />
        </asp:View>
        <asp:View ID="ViewEdit" runat="server">
            <table>
                <tr><td>服务器名称：</td><td><asp:TextBox ID="txtFName" runat="server" /></td></tr>
                <tr><td>地址：</td><td><asp:TextBox ID="txtFIP" runat="server" /></td></tr>
                <tr><td>开放时间：</td><td><asp:TextBox ID="txtFTime" runat="server" /></td></tr>
                <tr><td>状态：</td><td>
                    <asp:DropDownList ID="ddlFState" runat="server">
                        <asp:ListItem>正常</asp:ListItem>
                        <asp:ListItem>新开</asp:ListItem>
                        <asp:ListItem>维护</asp:ListItem>
                    </asp:DropDownList></td></tr>
            </table>
            <asp:Button ID="btnSubmit0" runat="server" Text="提交" OnClick="btnSubmit_Click" />
            <asp:Button ID="btnExit0" runat="server" Text="返回" OnClick="btnExit_Click" />
        </asp:View>
    </asp:MultiView>
    </form>
</body>
</html>
