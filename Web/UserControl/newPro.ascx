<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControl_newPro" %>
<h3>最新产品</h3>
<asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="ELTEFEN.BLL.ProductBLL" SelectMethod="GetNumPro">
    <SelectParameters><asp:Parameter Name="num" Type="Int32" DefaultValue="6" /></SelectParameters>
</asp:ObjectDataSource>
<asp:Repeater ID="Repeater1" runat="server" DataSourceID="ObjectDataSource1">
    <ItemTemplate><div><a href='detail.aspx?num=<%# Eval("PId") %>'><%# Eval("PName") %></a></div></ItemTemplate>
</asp:Repeater>
