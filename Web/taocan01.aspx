<%@ Page Language="C#" MasterPageFile="~/Menu.Master" AutoEventWireup="true" Inherits="taocan01" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>套餐一</h2>
    <p>入门套餐：企业网站一套。</p>
</asp:Content>
