<%@ Page Language="C#" MasterPageFile="~/Site.master" CodeFile="Default.aspx.cs" Inherits="RecordPage" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <p>
        User: <asp:TextBox ID="txtUser" runat="server" />
        <asp:Button ID="btnUser" runat="server" Text="Set user" OnClick="btnUser_Click" />
        Signed in as <asp:Label ID="lblUser" runat="server" />
    </p>
    <p>
        Name: <asp:TextBox ID="txtName" runat="server" />
        <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
        <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" />
        <asp:Button ID="btnNew" runat="server" Text="New" OnClick="btnNew_Click" />
        <asp:Label ID="lblMessage" runat="server" />
    </p>
    <asp:Repeater ID="rptRecords" runat="server">
        <ItemTemplate>
            <p>
                <%# HttpUtility.HtmlEncode(Eval("Name")) %>
                <a href="<%# RecordLink(Eval("Id"), EditMode) %>">edit</a>
                <a href="<%# RecordLink(Eval("Id"), DeleteMode) %>">delete</a>
            </p>
        </ItemTemplate>
    </asp:Repeater>
    <p>
        <asp:HyperLink ID="lnkReport" runat="server" Text="Report" />
        <asp:Button ID="btnMail" runat="server" Text="Mail report" OnClick="btnMail_Click" />
    </p>
    <asp:Literal ID="litPreview" runat="server" />
</asp:Content>
