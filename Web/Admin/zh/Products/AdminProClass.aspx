<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.master" AutoEventWireup="true" Inherits="Admin_zh_Products_AdminProClass" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>产品类别</h3>
    <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="ELTEFEN.BLL.PTypeBLL" DataObjectTypeName="ELTEFEN.MODEL.PType"
        SelectMethod="GetAllPType" InsertMethod="AddPType" UpdateMethod="ModifyPTypebyId" DeleteMethod="DeletePTypeByid" />
    <asp:GridView ID="GridView1" runat="server" DataSourceID="ObjectDataSource1" DataKeyNames="PtId" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="PtId" HeaderText="编号" ReadOnly="true" />
            <asp:BoundField DataField="PtName" HeaderText="类别名称" />
            <asp:CommandField ShowEditButton="true" ShowDeleteButton="true" EditText="编辑" DeleteText="删除" UpdateText="更新" CancelText="取消" />
        </Columns>
    </asp:GridView>
    <asp:DetailsView ID="DetailsView1" runat="server" DataSourceID="ObjectDataSource1" DefaultMode="Insert" AutoGenerateRows="false">
        <Fields>
            <asp:BoundField DataField="PtName" HeaderText="类别名称" />
            <asp:CommandField ShowInsertButton="true" InsertText="添加" CancelText="取消" />
        </Fields>
    </asp:DetailsView>
</asp:Content>
