<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" Inherits="MirNet.ArticleEdit1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>游戏公告</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>游戏公告 <a id="aPreview" runat="server" href="../Article.aspx" target="_blank">预览</a></h3>
    <FCKeditorV2:FCKeditor ID="FCKeditor2" runat="server" />
    <asp:Button ID="btnSubmit" runat="server" Text="提交" OnClick="btnSubmit_Click" />
    </form>
</body>
</html>
