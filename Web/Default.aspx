<%@ Page Language="C#" MasterPageFile="~/Menu.Master" AutoEventWireup="true" Inherits="_Default" %>
<%@ Register Src="~/UserControl/Gonggao.ascx" TagName="Gonggao" TagPrefix="uc" %>
<%@ Register Src="~/UserControl/newPro.ascx" TagName="newPro" TagPrefix="uc" %>
<%@ Register Src="~/UserControl/sucess.ascx" TagName="sucess" TagPrefix="uc" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:Gonggao ID="Gonggao1" runat="server" />
    <uc:newPro ID="newPro1" runat="server" />
    <uc:sucess ID="sucess1" runat="server" />
</asp:Content>
