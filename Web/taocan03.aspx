<%@ Page Language="C#" MasterPageFile="~/Menu.Master" AutoEventWireup="true" Inherits="taocan03" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>套餐三</h2>
    <p>高级套餐：企业网站、域名与主机。</p>
</asp:Content>
