<%@ Page Language="C#" MasterPageFile="~/Pages/Site.master" AutoEventWireup="true" Inherits="Soldato.MailToolkit.ListManager.Pages.Admin.HomePage" Title="Administration" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <asp:ListView ID="MailingListView" runat="server">
        <LayoutTemplate><ul><asp:PlaceHolder ID="itemPlaceholder" runat="server" /></ul></LayoutTemplate>
        <ItemTemplate>
            <li><%# Eval("Name") %> - <%# Eval("Description") %> (<%# Eval("MemberCount") %> members)
                <a href="/admin/import/<%# Eval("Name") %>">Import members</a></li>
        </ItemTemplate>
    </asp:ListView>
    <p><a href="/admin/send">Send a message</a></p>
</asp:Content>
