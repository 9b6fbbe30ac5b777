<%@ Page Language="C#" AutoEventWireup="true" Inherits="MirNet.Login" %>
<!DOCTYPE html>
<html>
<head>
    <title>管理登录</title>
</head>
<body>
    <form id="form1" runat="server">
    <table>
        <tr><td>用户名：</td><td><asp:TextBox ID="txtUser" runat="server" /></td></tr>
        <tr><td>密码：</td><td><asp:TextBox ID="txtPwd" runat="server" TextMode="Password" /></td></tr>
        <tr><td></td><td><asp:Button ID="Button1" runat="server" Text="登录" OnClick="Button1_Click" /></td></tr>
    </table>
    </form>
</body>
</html>
