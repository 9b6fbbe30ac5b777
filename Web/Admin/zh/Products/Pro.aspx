<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.master" AutoEventWireup="true" Inherits="Admin_zh_Products_Pro" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>产品列表</h3>
    <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="ELTEFEN.BLL.ProductBLL" SelectMethod="GetALLProDT" />
    <asp:GridView ID="GridView1" runat="server" DataSourceID="ObjectDataSource1" AutoGenerateColumns="false" OnRowCommand="GridView1_RowCommand">
        <Columns>
            <asp:BoundField DataField="pid" HeaderText="编号" />
            <asp:BoundField DataField="pName" HeaderText="名称" />
            <asp:TemplateField HeaderText="类别"><ItemTemplate><%# getTypenamebyid(Eval("pType")) %></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="pPrice" HeaderText="价格" />
            <asp:BoundField DataField="pImage" HeaderText="图片" />
            <asp:TemplateField HeaderText="操作"><ItemTemplate>
                <asp:LinkButton ID="up" runat="server" CommandName="up" CommandArgument='<%# Eval("pid") %>' Text="编辑" />
                <asp:LinkButton ID="del" runat="server" CommandName="del" CommandArgument='<%# Eval("pid") %>' Text="删除" />
            </ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:Content>
