<%@ Page Language="C#" MasterPageFile="~/Menu.Master" AutoEventWireup="true" Inherits="taocan02" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>套餐二</h2>
    <p>标准套餐：企业网站与域名。</p>
</asp:Content>
