<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.master" AutoEventWireup="true" Inherits="Admin_zh_Down_Down" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>下载列表</h3>
    <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="ELTEFEN.BLL.DownBLL" SelectMethod="GetALLDownDT" />
    <asp:GridView ID="gvdown" runat="server" DataSourceID="ObjectDataSource1" AutoGenerateColumns="false" OnRowCommand="gvdown_RowCommand">
        <Columns>
            <asp:BoundField DataField="did" HeaderText="编号" />
            <asp:BoundField DataField="dname" HeaderText="名称" />
            <asp:TemplateField HeaderText="类别"><ItemTemplate><%# getTypenamebyid(Eval("dtype")) %></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="dfilesize" HeaderText="大小" />
            <asp:BoundField DataField="dhit" HeaderText="下载次数" />
            <asp:TemplateField HeaderText="操作"><ItemTemplate>
                <asp:LinkButton ID="up" runat="server" CommandName="up" CommandArgument='<%# Eval("did") %>' Text="编辑" />
                <asp:LinkButton ID="del" runat="server" CommandName="del" CommandArgument='<%# Eval("did") %>' Text="删除" />
            </ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:Content>
