<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" Inherits="MirNet.Admin.ArticleEdit3" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>相关下载</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>相关下载 <a id="aPreview" runat="server" href="../Download.aspx" target="_blank">预览</a></h3>
    <FCKeditorV2:FCKeditor ID="FCKeditor4" runat="server" />
    <asp:Button ID="btnSubmit" runat="server" Text="提交" OnClick="btnSubmit_Click" />
    </form>
</body>
</html>
