<%@ Page Language="C#" MasterPageFile="~/Menu.Master" AutoEventWireup="true" Inherits="taocan04" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>套餐四</h2>
    <p>商务套餐：网站、主机与邮箱。</p>
</asp:Content>
