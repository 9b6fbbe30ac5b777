<%@ Page Language="C#" AutoEventWireup="true" Inherits="MirNet.product" %>
<%@ Register Src="~/UserControls/SysHead.ascx" TagName="SysHead" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>装备展示</title>
</head>
<body>
    <form id="form1" runat="server">
    <uc:SysHead ID="SysHead1" runat="server" />
    <h2>装备展示</h2>
    <div><asp:Literal ID="Literal3" runat="server" /></div>
    </form>
</body>
</html>
