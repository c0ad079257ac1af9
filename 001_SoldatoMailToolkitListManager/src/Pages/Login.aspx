<%@ Page Language="C#" MasterPageFile="~/Pages/Site.master" AutoEventWireup="true" Inherits="Soldato.MailToolkit.ListManager.Pages.Login" Title="Sign in" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <asp:Login ID="LoginControl" runat="server" OnAuthenticate="LoginControl_Authenticate" />
</asp:Content>
