<%@ Page Language="C#" AutoEventWireup="true" Inherits="MirNet.Admin.Welcome" %>
<!DOCTYPE html>
<html>
<head>
    <title>欢迎</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>欢迎使用游戏网站后台管理</h3>
    <p>请从左侧菜单选择要管理的内容。</p>
    </form>
</body>
</html>
