<%@ Control Language="C#" AutoEventWireup="true" Inherits="MirNet.UserControls.SysHead" %>
<div class="head">
    <a href="Index.aspx">首页</a> |
    <a href="Game.aspx">游戏介绍</a> |
    <a href="Article.aspx">游戏公告</a> |
    <a href="Adminproduct.aspx">装备展示</a> |
    <a href="Download.aspx">相关下载</a> |
    <a href="Banks.aspx">汇款方式</a> |
    <a href="RenvinexServer.aspx">服务器列表</a> |
    <a href="gamelist.aspx">游戏列表</a>
</div>
