<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.master" AutoEventWireup="true" Inherits="Admin_zh_New_News" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>文章列表</h3>
    <asp:ObjectDataSource ID="odbatitcle" runat="server" TypeName="ELTEFEN.BLL.ArticleBLL" SelectMethod="GetALLArticlDT" />
    <asp:GridView ID="gvaticle" runat="server" DataSourceID="odbatitcle" AutoGenerateColumns="false" OnRowCommand="gvaticle_RowCommand">
        <Columns>
            <asp:BoundField DataField="aid" HeaderText="编号" />
            <asp:BoundField DataField="aTitle" HeaderText="标题" />
            <asp:TemplateField HeaderText="类别"><ItemTemplate><%# getTypenamebyid(Eval("aType")) %></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="aAddDate" HeaderText="发布时间" />
            <asp:TemplateField HeaderText="操作"><ItemTemplate>
                <asp:LinkButton ID="up" runat="server" CommandName="up" CommandArgument='<%# Eval("aid") %>' Text="编辑" />
                <asp:LinkButton ID="del" runat="server" CommandName="del" CommandArgument='<%# Eval("aid") %>' Text="删除" />
            </ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:Content>
