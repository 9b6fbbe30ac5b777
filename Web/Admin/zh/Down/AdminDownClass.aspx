<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.master" AutoEventWireup="true" Inherits="Admin_zh_Down_AdminDownClass" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>下载类别</h3>
    <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="ELTEFEN.BLL.DTypeBLL" DataObjectTypeName="ELTEFEN.MODEL.DType"
        SelectMethod="GetAllDType" UpdateMethod="ModifyDTypebyId" DeleteMethod="DeleteDTypeByid" />
    <asp:GridView ID="GridView1" runat="server" DataSourceID="ObjectDataSource1" DataKeyNames="Dtid" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="Dtid" HeaderText="编号" ReadOnly="true" />
            <asp:BoundField DataField="Dtname" HeaderText="类别名称" />
            <asp:CommandField ShowEditButton="true" ShowDeleteButton="true" EditText="编辑" DeleteText="删除" UpdateText="更新" CancelText="取消" />
        </Columns>
    </asp:GridView>
</asp:Content>
