<%@ Page Language="C#" AutoEventWireup="true" Inherits="MirNet.Game" %>
<%@ Register Src="~/UserControls/SysHead.ascx" TagName="SysHead" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>游戏介绍</title>
</head>
<body>
    <form id="form1" runat="server">
    <uc:SysHead ID="SysHead1" runat="server" />
    <h2>游戏介绍</h2>
    <div><asp:Literal ID="Literal1" runat="server" /></div>
    </form>
</body>
</html>
