<%@ Page Language="C#" MasterPageFile="~/Pages/Site.master" AutoEventWireup="true" Inherits="Soldato.MailToolkit.ListManager.Pages.Verify" Title="Confirmation" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <p><asp:Literal ID="LiteralMessage" runat="server" /></p>
    <asp:Button ID="BackButton" runat="server" Text="Back" OnClick="BackButton_Click" />
</asp:Content>
