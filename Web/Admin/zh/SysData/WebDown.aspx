<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.master" AutoEventWireup="true" ValidateRequest="false" Inherits="Admin_zh_SysData_Default" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>底部信息</h3>
    <FCKeditorV2:FCKeditor ID="ProContent_Input" runat="server" />
    <asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" />
    <asp:Label ID="lblMessage" runat="server" />
</asp:Content>
