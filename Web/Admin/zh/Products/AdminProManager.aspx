<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.master" AutoEventWireup="true" ValidateRequest="false" Inherits="Admin_zh_Products_AdminProManager" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>添加产品</h3>
    <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="ELTEFEN.BLL.PTypeBLL" SelectMethod="GetAllPType" />
    <table>
        <tr><td>名称：</td><td><asp:TextBox ID="ProLongName_Input" runat="server" /></td></tr>
        <tr><td>类别：</td><td><asp:DropDownList ID="DropDownList1" runat="server" DataSourceID="ObjectDataSource1" DataTextField="PtName" DataValueField="PtId" /></td></tr>
        <tr><td>价格：</td><td><asp:TextBox ID="ProPPice_Input" runat="server" /></td></tr>
        <tr><td>更新时间：</td><td><asp:TextBox ID="ProAddDate_Input" runat="server" /></td></tr>
        <tr><td>图片：</td><td><asp:FileUpload ID="FileUpload1" runat="server" /></td></tr>
        <tr><td>详情：</td><td><FCKeditorV2:FCKeditor ID="ProContent_Input" runat="server" /></td></tr>
    </table>
    <asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" />
    <asp:Label ID="lblMessage" runat="server" />
</asp:Content>
