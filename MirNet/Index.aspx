<%@ Page Language="C#" AutoEventWireup="true" Inherits="MirNet.Index" %>
<%@ Register Src="~/UserControls/SysHead.ascx" TagName="SysHead" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head>
    <title>首页</title>
</head>
<body>
    <form id="form1" runat="server">
    <uc:SysHead ID="SysHead1" runat="server" />
    <h2>欢迎光临</h2>
    <ul>
        <li><a href="Game.aspx">游戏介绍</a></li>
        <li><a href="Article.aspx">游戏公告</a></li>
        <li><a href="Adminproduct.aspx">装备展示</a></li>
        <li><a href="Download.aspx">相关下载</a></li>
        <li><a href="Banks.aspx">汇款方式</a></li>
        <li><a href="RenvinexServer.aspx">服务器列表</a></li>
        <li><a href="gamelist.aspx">游戏列表</a></li>
    </ul>
    </form>
</body>
</html>
