<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControl_QQ" %>
<div class="qq"><asp:Literal ID="Literal1" runat="server" /></div>
