<%@ Page Language="C#" AutoEventWireup="true" Inherits="MirNet.download" %>
<%@ Register Src="~/UserControls/SysHead.ascx" TagName="SysHead" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>相关下载</title>
</head>
<body>
    <form id="form1" runat="server">
    <uc:SysHead ID="SysHead1" runat="server" />
    <h2>相关下载</h2>
    <div><asp:Literal ID="Literal4" runat="server" /></div>
    </form>
</body>
</html>
