<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControl_Gonggao" %>
<h3>公告</h3>
<asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="ELTEFEN.BLL.AfficheBLL" SelectMethod="GetTop6Affiche" />
<asp:Repeater ID="Repeater1" runat="server" DataSourceID="ObjectDataSource1">
    <ItemTemplate><div><a href='<%# Eval("Afurl") %>'><%# cut(Eval("AfTitle")) %></a></div></ItemTemplate>
</asp:Repeater>
