<%@ Page Language="C#" MasterPageFile="~/Menu.Master" AutoEventWireup="true" Inherits="downsDetail" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2><asp:Label ID="lblname" runat="server" /></h2>
    <table>
        <tr><td>类别：</td><td><asp:Label ID="lbllanguage" runat="server" /></td></tr>
        <tr><td>日期：</td><td><asp:Label ID="lbldate" runat="server" /></td></tr>
        <tr><td>大小：</td><td><asp:Label ID="lblfilesize" runat="server" /></td></tr>
        <tr><td>下载次数：</td><td><asp:Label ID="lblhit" runat="server" /></td></tr>
        <tr><td>运行环境：</td><td><asp:Label ID="lblsystem" runat="server" /></td></tr>
    </table>
    <div><asp:Literal ID="licontent" runat="server" /></div>
    <asp:HiddenField ID="hfurl" runat="server" />
    <asp:LinkButton ID="LinkButton1" runat="server" Text="下载" OnClick="LinkButton1_Click" />
</asp:Content>
