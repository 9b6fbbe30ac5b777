<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControl_sucess" %>
<h3>成功案例</h3>
<asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="ELTEFEN.BLL.SuccessBLL" SelectMethod="GetAllS" />
<asp:Repeater ID="Repeater1" runat="server" DataSourceID="ObjectDataSource1">
    <ItemTemplate><div><a href='<%# Eval("Url") %>'><%# Eval("Title") %></a></div></ItemTemplate>
</asp:Repeater>
