<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" Inherits="MirNet.Admin.ArticleEdit2" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>装备展示</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>装备展示 <a id="aPreview" runat="server" href="../Adminproduct.aspx" target="_blank">预览</a></h3>
    <FCKeditorV2:FCKeditor ID="FCKeditor3" runat="server" />
    <asp:Button ID="btnSubmit" runat="server" Text="提交" OnClick="btnSubmit_Click" />
    </form>
</body>
</html>
