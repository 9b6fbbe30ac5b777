<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.master" AutoEventWireup="true" Inherits="Admin_zh_Affiche_AddAffiche" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>添加公告</h3>
    <table>
        <tr><td>标题：</td><td><asp:TextBox ID="txtAtitle" runat="server" /></td></tr>
        <tr><td>链接：</td><td><asp:TextBox ID="txtAurl" runat="server" /></td></tr>
    </table>
    <asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" />
</asp:Content>
