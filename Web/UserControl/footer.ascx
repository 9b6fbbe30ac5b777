<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControl_footer" %>
<div class="footer"><asp:Literal ID="Literal1" runat="server" /></div>
