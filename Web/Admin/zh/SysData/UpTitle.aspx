<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.master" AutoEventWireup="true" Inherits="Admin_zh_SysData_UpTitle" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>标题与关键词</h3>
    <table>
        <tr><td>网站标题：</td><td><asp:TextBox ID="txtAurl" runat="server" /></td></tr>
        <tr><td>关键词：</td><td><asp:TextBox ID="KeyWords" runat="server" /></td></tr>
        <tr><td>描述：</td><td><asp:TextBox ID="Description" runat="server" TextMode="MultiLine" /></td></tr>
    </table>
    <asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" />
</asp:Content>
