<%@ Page Language="C#" MasterPageFile="~/Menu.Master" AutoEventWireup="true" Inherits="AdvertisementPage" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>广告服务</h2>
    <p>网站广告位招租，欢迎联系。</p>
</asp:Content>
