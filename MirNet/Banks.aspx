<%@ Page Language="C#" AutoEventWireup="true" Inherits="MirNet.banks" %>
<%@ Register Src="~/UserControls/SysHead.ascx" TagName="SysHead" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>汇款方式</title>
</head>
<body>
    <form id="form1" runat="server">
    <uc:SysHead ID="SysHead1" runat="server" />
    <h2>汇款方式</h2>
    <div><asp:Literal ID="Literal5" runat="server" /></div>
    </form>
</body>
</html>
