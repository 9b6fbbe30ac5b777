<%@ Page Language="C#" MasterPageFile="~/Menu.Master" AutoEventWireup="true" Inherits="banbenDetail" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Image ID="imgpro" runat="server" />
    <h2><asp:Label ID="lblname" runat="server" /></h2>
    <p>价格：<asp:Label ID="lblprice" runat="server" /> 元 市场价：<asp:Label ID="lbloprice" runat="server" /> 元</p>
    <div><asp:Literal ID="licount" runat="server" /></div>
</asp:Content>
