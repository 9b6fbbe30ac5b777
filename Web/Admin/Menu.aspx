<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Menu" %>
<!DOCTYPE html>
<html>
<head>
    <title>菜单</title>
</head>
<body>
    <h4>系统</h4>
    <a href="Right.aspx" target="main">系统信息</a><br />
    <a href="UploadPic.aspx" target="main">上传图片</a><br />
    <h4>文章管理</h4>
    <a href="zh/New/AdminNewClass.aspx" target="main">文章类别</a><br />
    <a href="zh/New/AdminNewManger.aspx" target="main">添加文章</a><br />
    <a href="zh/New/News.aspx" target="main">文章列表</a><br />
    <h4>下载管理</h4>
    <a href="zh/Down/AddDownClass.aspx" target="main">添加下载类别</a><br />
    <a href="zh/Down/AdminDownClass.aspx" target="main">下载类别</a><br />
    <a href="zh/Down/AdminDownManger.aspx" target="main">添加下载</a><br />
    <a href="zh/Down/Down.aspx" target="main">下载列表</a><br />
    <a href="zh/Down/AdminDownComment.aspx" target="main">下载评论</a><br />
    <h4>产品管理</h4>
    <a href="zh/Products/AdminProClass.aspx" target="main">产品类别</a><br />
    <a href="zh/Products/AdminProManager.aspx" target="main">添加产品</a><br />
    <a href="zh/Products/Pro.aspx" target="main">产品列表</a><br />
    <h4>公告管理</h4>
    <a href="zh/Affiche/AddAffiche.aspx" target="main">添加公告</a><br />
    <a href="zh/Affiche/AfficheManger.aspx" target="main">公告列表</a><br />
    <h4>网站设置</h4>
    <a href="zh/SysData/UpTitle.aspx" target="main">标题与关键词</a><br />
    <a href="zh/SysData/WebDown.aspx" target="main">底部信息</a><br />
    <a href="zh/SysData/WebQQ.aspx" target="main">在线客服</a><br />
    <a href="zh/SysData/FriendLinksList.aspx" target="main">友情链接</a><br />
    <a href="zh/SysData/AddSuccess.aspx" target="main">添加成功案例</a><br />
    <a href="zh/SysData/SuccessManager.aspx" target="main">成功案例</a><br />
    <a href="zh/SysData/AdminManager.aspx" target="main">修改密码</a><br />
    <h4>退出</h4>
    <a href="../Login/checkout.aspx" target="_top">退出登录</a>
</body>
</html>
