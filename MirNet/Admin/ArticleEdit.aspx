<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" Inherits="MirNet.Admin.ArticleEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>游戏介绍</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>游戏介绍 <a id="aPreview" runat="server" href="../Game.aspx" target="_blank">预览</a></h3>
    <FCKeditorV2:FCKeditor ID="FCKeditor1" runat="server" />
    <asp:Button ID="btnSubmit" runat="server" Text="提交" OnClick="btnSubmit_Click" />
    </form>
</body>
</html>
