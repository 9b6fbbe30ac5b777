<%@ Page Language="C#" AutoEventWireup="true" Inherits="MirNet.Admin.Default" %>
<!DOCTYPE html>
<html>
<head>
    <title>后台管理</title>
</head>
<frameset rows="60,*">
    <frame name="top" src="MainTop.aspx" />
    <frameset cols="180,*">
        <frame name="menu" src="MainMenu.aspx" />
        <frame name="main" src="Welcome.aspx" />
    </frameset>
</frameset>
</html>
