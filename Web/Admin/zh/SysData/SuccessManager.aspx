<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.master" AutoEventWireup="true" Inherits="Admin_zh_SysData_SuccessManager" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>成功案例</h3>
    <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="ELTEFEN.BLL.SuccessBLL" DataObjectTypeName="ELTEFEN.MODEL.Success"
        SelectMethod="GetAllS" UpdateMethod="ModifySbyId" DeleteMethod="DeleteSByid" />
    <asp:GridView ID="GridView1" runat="server" DataSourceID="ObjectDataSource1" DataKeyNames="Id" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="Title" HeaderText="站名" />
            <asp:BoundField DataField="Url" HeaderText="网址" />
            <asp:CommandField ShowEditButton="true" ShowDeleteButton="true" EditText="编辑" DeleteText="删除" UpdateText="更新" CancelText="取消" />
        </Columns>
    </asp:GridView>
</asp:Content>
