<%@ Page Language="C#" AutoEventWireup="true" Inherits="MirNet.Admin.MainMenu" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>菜单</title>
    <script type="text/javascript" src="menu.js"></script>
</head>
<body>
    <div id="divscript" runat="server"></div>
</body>
</html>
