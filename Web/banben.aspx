<%@ Page Language="C#" MasterPageFile="~/Menu.Master" AutoEventWireup="true" Inherits="banben" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>产品版本</h2>
    <asp:DataList ID="DataList1" runat="server">
        <ItemTemplate><a href='detail.aspx?num=<%# Eval("PId") %>'><%# Eval("PName") %></a> ￥<%# Eval("PPrice") %></ItemTemplate>
    </asp:DataList>
    <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="16" OnPageChanged="AspNetPager1_PageChanged" />
</asp:Content>
