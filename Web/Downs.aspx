<%@ Page Language="C#" MasterPageFile="~/Menu.Master" AutoEventWireup="true" Inherits="Downs" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>下载中心</h2>
    <asp:DataList ID="DataList1" runat="server">
        <ItemTemplate><a href='downsDetail.aspx?num=<%# Eval("Did") %>'><%# Eval("Dname") %></a> <%# Eval("Dfilesize") %></ItemTemplate>
    </asp:DataList>
    <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="17" OnPageChanged="AspNetPager1_PageChanged" />
</asp:Content>
