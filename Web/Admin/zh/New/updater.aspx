<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.master" AutoEventWireup="true" ValidateRequest="false" Inherits="Admin_zh_New_updater" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>修改文章</h3>
    <asp:ObjectDataSource ID="odbatype" runat="server" TypeName="ELTEFEN.BLL.ATypeBLL" SelectMethod="GetAllAType" />
    <asp:HiddenField ID="HFClassId" runat="server" />
    <table>
        <tr><td>标题：</td><td><asp:TextBox ID="Title_Input" runat="server" /></td></tr>
        <tr><td>类别：</td><td><asp:DropDownList ID="DropDownList1" runat="server" DataSourceID="odbatype" DataTextField="AtName" DataValueField="AtId" /></td></tr>
        <tr><td>发布人：</td><td><asp:TextBox ID="Plusher_Input" runat="server" /></td></tr>
        <tr><td>发布时间：</td><td><asp:TextBox ID="AddDate_Input" runat="server" /></td></tr>
        <tr><td>导读：</td><td><asp:TextBox ID="NewReContent_Input" runat="server" TextMode="MultiLine" /></td></tr>
        <tr><td>内容：</td><td><FCKeditorV2:FCKeditor ID="NewContent_Input" runat="server" /></td></tr>
    </table>
    <asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" />
    <asp:Label ID="lblMessage" runat="server" />
</asp:Content>
