<%@ Page Language="C#" AutoEventWireup="true" Inherits="Login_Login" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>管理员登录</title>
</head>
<body>
    <form id="form1" runat="server">
    <table>
        <tr><td>用户名：</td><td><asp:TextBox ID="txtLoginName" runat="server" /></td></tr>
        <tr><td>密码：</td><td><asp:TextBox ID="txtLoginPwd" runat="server" TextMode="Password" /></td></tr>
        <tr><td></td><td><asp:Button ID="btSub" runat="server" Text="登录" OnClick="btSub_Click" /></td></tr>
    </table>
    </form>
</body>
</html>
