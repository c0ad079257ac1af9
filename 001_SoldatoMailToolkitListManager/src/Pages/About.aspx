<%@ Page Language="C#" MasterPageFile="~/Pages/Site.master" Title="About" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <h1>About</h1>
    <p>Soldato Mailing List Manager runs confirmed-opt-in mailing lists: every subscription and
        removal takes effect only when the address owner follows the link mailed to it.</p>
</asp:Content>
