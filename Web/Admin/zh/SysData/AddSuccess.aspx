<%@ Page Language="C#" MasterPageFile="~/Admin/MasterPage/Default.master" AutoEventWireup="true" Inherits="Admin_zh_SysData_AddSuccess" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>添加成功案例</h3>
    <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="ELTEFEN.BLL.SuccessBLL" SelectMethod="GetAllS" />
    <asp:GridView ID="GridView1" runat="server" DataSourceID="ObjectDataSource1" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="Title" HeaderText="站名" />
            <asp:BoundField DataField="Url" HeaderText="网址" />
        </Columns>
    </asp:GridView>
    <table>
        <tr><td>站名：</td><td><asp:TextBox ID="txtAtitle" runat="server" /></td></tr>
        <tr><td>网址：</td><td><asp:TextBox ID="txtAurl" runat="server" /></td></tr>
    </table>
    <asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" />
</asp:Content>
