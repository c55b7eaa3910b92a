<%@ Page Language="C#" MasterPageFile="~/Site.master" CodeFile="Report.aspx.cs" Inherits="ReportPage" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <asp:GridView ID="gvReport" runat="server" />
</asp:Content>
