<%@ Page Language="C#" AutoEventWireup="true" Inherits="UploadPic" %>
<!DOCTYPE html>
<html>
<head>
    <title>上传图片</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:FileUpload ID="FileUpload1" runat="server" />
    <asp:Button ID="UpPicBt" runat="server" Text="上传" OnClick="UpPicBt_Click" />
    <p>图片地址：<asp:Label ID="lblMessage" runat="server" /></p>
    </form>
</body>
</html>
