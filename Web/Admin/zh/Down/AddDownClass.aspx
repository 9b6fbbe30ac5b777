<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.master" AutoEventWireup="true" Inherits="Admin_zh_Down_AddDownClass" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>添加下载类别</h3>
    <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="ELTEFEN.BLL.DTypeBLL" DataObjectTypeName="ELTEFEN.MODEL.DType" InsertMethod="AddDType" />
    <asp:DetailsView ID="DetailsView1" runat="server" DataSourceID="ObjectDataSource1" DefaultMode="Insert" AutoGenerateRows="false">
        <Fields>
            <asp:BoundField DataField="Dtname" HeaderText="类别名称" />
            <asp:CommandField ShowInsertButton="true" InsertText="添加" CancelText="取消" />
        </Fields>
    </asp:DetailsView>
</asp:Content>
