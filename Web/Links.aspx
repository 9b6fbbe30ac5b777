<%@ Page Language="C#" MasterPageFile="~/Menu.Master" AutoEventWireup="true" Inherits="Links" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>友情链接</h2>
    <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="ELTEFEN.BLL.FriendBLL" SelectMethod="GetAllF" />
    <asp:Repeater ID="Repeater1" runat="server" DataSourceID="ObjectDataSource1">
        <ItemTemplate><div><a href='<%# Eval("Url") %>'><asp:Image ID="Image1" runat="server" ImageUrl='<%# "~/up_files/fre/" + Eval("Img") %>' /> <%# Eval("Title") %></a></div></ItemTemplate>
    </asp:Repeater>
</asp:Content>
