<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.master" AutoEventWireup="true" ValidateRequest="false" Inherits="Admin_zh_Down_updater" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>修改下载</h3>
    <asp:HiddenField ID="HFClassID" runat="server" />
    <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="ELTEFEN.BLL.DTypeBLL" SelectMethod="GetAllDType" />
    <table>
        <tr><td>名称：</td><td><asp:TextBox ID="DName_Input" runat="server" /></td></tr>
        <tr><td>类别：</td><td><asp:DropDownList ID="DropDownList1" runat="server" DataSourceID="ObjectDataSource1" DataTextField="Dtname" DataValueField="Dtid" /></td></tr>
        <tr><td>运行环境：</td><td><asp:TextBox ID="DSystem_Input" runat="server" /></td></tr>
        <tr><td>下载次数：</td><td><asp:TextBox ID="Hits_Input" runat="server" Text="0" /></td></tr>
        <tr><td>发布时间：</td><td><asp:TextBox ID="AddDate_Input" runat="server" /></td></tr>
        <tr><td>上传文件：</td><td><asp:FileUpload ID="FileUpload1" runat="server" /> <asp:Button ID="Button2" runat="server" Text="上传" OnClick="Button2_Click" /> <asp:Label ID="Label2" runat="server" /></td></tr>
        <tr><td>下载地址：</td><td><asp:TextBox ID="Url_Input" runat="server" /></td></tr>
        <tr><td>文件大小：</td><td><asp:TextBox ID="FileSize_Input" runat="server" /></td></tr>
        <tr><td>说明：</td><td><FCKeditorV2:FCKeditor ID="DContent_Input" runat="server" /></td></tr>
    </table>
    <asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" />
</asp:Content>
