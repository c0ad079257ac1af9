<%@ Page Language="C#" MasterPageFile="~/Pages/Site.master" AutoEventWireup="true" Inherits="Soldato.MailToolkit.ListManager.Pages.Admin.ImportMembers" Title="Import members" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <asp:MultiView ID="MultiViewPage" runat="server" ActiveViewIndex="0">
        <asp:View ID="ViewForm" runat="server">
            <asp:RadioButtonList ID="ListSubscriptionType" runat="server">
                <asp:ListItem Value="ASK" Text="Send each a confirmation request" Selected="True" />
                <asp:ListItem Value="ADD" Text="Add them at once" />
            </asp:RadioButtonList>
            <p>Addresses, one a line:<br />
                <asp:TextBox ID="AddressListTextBox" runat="server" TextMode="MultiLine" Rows="10" />
                <asp:RequiredFieldValidator runat="server" ControlToValidate="AddressListTextBox" ErrorMessage="Enter at least one address." /></p>
            <asp:Button ID="SubmitButton" runat="server" Text="Import" OnClick="SubmitButton_Click" />
        </asp:View>
        <asp:View ID="ViewResult" runat="server">
            <p>Added: <asp:Literal ID="LiteralSuccessCount" runat="server" /> <asp:Literal ID="LiteralSuccessData" runat="server" /></p>
            <p>Skipped, already on the list: <asp:Literal ID="LiteralSkippedCount" runat="server" /> (<asp:Literal ID="LiteralSkippedData" runat="server" />)</p>
            <p>Not an address: <asp:Literal ID="LiteralErrorCount" runat="server" /> (<asp:Literal ID="LiteralErrorData" runat="server" />)</p>
        </asp:View>
    </asp:MultiView>
</asp:Content>
