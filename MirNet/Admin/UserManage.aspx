<%@ Page Language="C#" AutoEventWireup="true" Inherits="MirNet.Admin.UserManage" %>
<!DOCTYPE html>
<html>
<head>
    <title>用户管理</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>修改密码</h3>
    <table>
        <tr><td>新密码：</td><td><asp:TextBox ID="FPwd" runat="server" TextMode="Password" /></td></tr>
        <tr><td>确认密码：</td><td><asp:TextBox ID="RePwd" runat="server" TextMode="Password" /></td></tr>
    </table>
    <asp:Button ID="btnSubmit" runat="server" Text="修改" OnClick="btnSubmit_Click" />
    </form>
</body>
</html>
