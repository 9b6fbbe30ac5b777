<%@ Page Language="C#" AutoEventWireup="true" Inherits="MirNet.Admin.MainTop" %>
<!DOCTYPE html>
<html>
<head>
    <title>后台管理</title>
</head>
<body>
    <form id="frm" runat="server">
    <b>游戏网站后台管理</b> | <a href="../Index.aspx" target="_blank">网站首页</a> | <a href="../Logout.aspx" target="_top">退出</a>
    </form>
</body>
</html>
