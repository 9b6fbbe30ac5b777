<%@ Page Language="C#" MasterPageFile="~/Menu.Master" AutoEventWireup="true" Inherits="newsDetail" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2><asp:Label ID="lblTitle" runat="server" /></h2>
    <p>发布人：<asp:Label ID="lblpublisher" runat="server" /> 发布时间：<asp:Label ID="lbldate" runat="server" /></p>
    <div><asp:Literal ID="licounter" runat="server" /></div>
</asp:Content>
