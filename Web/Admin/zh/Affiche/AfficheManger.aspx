<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.master" AutoEventWireup="true" Inherits="Admin_zh_Affiche_AfficheManger" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>公告列表</h3>
    <asp:ObjectDataSource ID="odsaf" runat="server" TypeName="ELTEFEN.BLL.AfficheBLL" DataObjectTypeName="ELTEFEN.MODEL.Affiche"
        SelectMethod="GetAllAffiche" UpdateMethod="ModifyAffichebyId" DeleteMethod="DeleteAfficheByid" />
    <asp:GridView ID="gvaf" runat="server" DataSourceID="odsaf" DataKeyNames="AfId" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="AfId" HeaderText="编号" ReadOnly="true" />
            <asp:BoundField DataField="AfTitle" HeaderText="标题" />
            <asp:BoundField DataField="Afurl" HeaderText="链接" />
            <asp:CommandField ShowEditButton="true" ShowDeleteButton="true" EditText="编辑" DeleteText="删除" UpdateText="更新" CancelText="取消" />
        </Columns>
    </asp:GridView>
</asp:Content>
