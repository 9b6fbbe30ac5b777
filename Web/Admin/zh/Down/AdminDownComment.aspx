<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.master" AutoEventWireup="true" Inherits="Admin_zh_Down_AdminDownComment" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>下载评论</h3>
    <p>暂无评论。</p>
</asp:Content>
