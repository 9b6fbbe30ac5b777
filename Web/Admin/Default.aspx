<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Default" %>
<!DOCTYPE html>
<html>
<head>
    <title>后台管理</title>
</head>
<frameset cols="180,*">
    <frame name="menu" src="Menu.aspx" />
    <frame name="main" src="Right.aspx" />
</frameset>
</html>
