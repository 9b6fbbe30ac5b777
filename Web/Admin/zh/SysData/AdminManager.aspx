<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.master" AutoEventWireup="true" Inherits="Admin_zh_SysData_AdminManager" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>修改密码</h3>
    <table>
        <tr><td>原密码：</td><td><asp:TextBox ID="txtoldpass" runat="server" TextMode="Password" /></td></tr>
        <tr><td>新密码：</td><td><asp:TextBox ID="txtnewpass" runat="server" TextMode="Password" /></td></tr>
        <tr><td>确认新密码：</td><td><asp:TextBox ID="txtqrnewpass" runat="server" TextMode="Password" />
            <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtqrnewpass" ControlToCompare="txtnewpass" ErrorMessage="两次输入的密码不一致" /></td></tr>
    </table>
    <asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" />
</asp:Content>
