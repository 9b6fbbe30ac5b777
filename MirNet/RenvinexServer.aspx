<%@ Page Language="C#" AutoEventWireup="true" Inherits="MirNet.RenvinexServer" %>
<%@ Register Src="~/UserControls/SysHead.ascx" TagName="SysHead" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>服务器列表</title>
</head>
<body>
    <form id="form1" runat="server">
    <uc:SysHead ID="SysHead1" runat="server" />
    <h2>服务器列表</h2>
    <asp:DataList ID="DataList1" runat="server">
        <HeaderTemplate>服务器名称 | 地址 | 状态 | 开放时间</HeaderTemplate>
        <ItemTemplate><%# Eval("FName") %> | <%# Eval("FUrl") %> | <%# Eval("FState") %> | <%# Eval("FTime") %></ItemTemplate>
    </asp:DataList>
    </form>
</body>
</html>
