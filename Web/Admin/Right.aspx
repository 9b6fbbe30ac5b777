<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Right" %>
<!DOCTYPE html>
<html>
<head>
    <title>系统信息</title>
</head>
<body>
    <asp:Literal ID="liInfo" runat="server" />
</body>
</html>
