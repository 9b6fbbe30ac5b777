<%@ Page Language="C#" MasterPageFile="~/Menu.Master" AutoEventWireup="true" Inherits="News" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>新闻动态</h2>
    <asp:DataList ID="DataList1" runat="server">
        <ItemTemplate><a href='newsDetail.aspx?num=<%# Eval("AId") %>'><%# Eval("ATitle") %></a> <%# Eval("AAddDate") %></ItemTemplate>
    </asp:DataList>
    <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="17" OnPageChanged="AspNetPager1_PageChanged" />
</asp:Content>
