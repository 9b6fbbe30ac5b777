<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.master" AutoEventWireup="true" Inherits="Admin_zh_SysData_FriendLinksList" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>友情链接</h3>
    <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="ELTEFEN.BLL.FriendBLL" DataObjectTypeName="ELTEFEN.MODEL.Friend"
        SelectMethod="GetAllF" DeleteMethod="DeleteFriendByid" />
    <asp:GridView ID="GridView1" runat="server" DataSourceID="ObjectDataSource1" DataKeyNames="Id" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="Title" HeaderText="网站名" />
            <asp:BoundField DataField="Url" HeaderText="网址" />
            <asp:ImageField DataImageUrlField="Img" DataImageUrlFormatString="~/up_files/fre/{0}" HeaderText="标志" />
            <asp:CommandField ShowDeleteButton="true" DeleteText="删除" />
        </Columns>
    </asp:GridView>
    <table>
        <tr><td>网站名：</td><td><asp:TextBox ID="txtAtitle" runat="server" /></td></tr>
        <tr><td>网址：</td><td><asp:TextBox ID="txtAurl" runat="server" /></td></tr>
        <tr><td>标志：</td><td><asp:FileUpload ID="FileUpload1" runat="server" /></td></tr>
    </table>
    <asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" />
    <asp:Label ID="lblMessage" runat="server" />
</asp:Content>
