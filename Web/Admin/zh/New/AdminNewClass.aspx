<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.master" AutoEventWireup="true" Inherits="Admin_zh_New_AdminNewClass" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>文章类别</h3>
    <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="ELTEFEN.BLL.ATypeBLL" DataObjectTypeName="ELTEFEN.MODEL.AType"
        SelectMethod="GetAllAType" UpdateMethod="ModifyATypebyId" DeleteMethod="DeleteATypeByid" />
    <asp:GridView ID="gvAType" runat="server" DataSourceID="ObjectDataSource1" DataKeyNames="AtId" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="AtId" HeaderText="编号" ReadOnly="true" />
            <asp:BoundField DataField="AtName" HeaderText="类别名称" />
            <asp:CommandField ShowEditButton="true" ShowDeleteButton="true" EditText="编辑" DeleteText="删除" UpdateText="更新" CancelText="取消" />
        </Columns>
    </asp:GridView>
    <p>类别名称：<asp:TextBox ID="txtname" runat="server" /> <asp:Button ID="addtype" runat="server" Text="添加" OnClick="addtype_Click" /></p>
</asp:Content>
