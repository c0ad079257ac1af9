<%@ Page Language="C#" MasterPageFile="~/Pages/Site.master" AutoEventWireup="true" Inherits="Soldato.MailToolkit.ListManager.Pages.HomePage" Title="Mailing lists" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <asp:MultiView ID="MultiViewPage" runat="server" ActiveViewIndex="0">
        <asp:View ID="ViewForm" runat="server">
            <p>E-mail: <asp:TextBox ID="EmailAddressTextBox" runat="server" />
                <asp:RequiredFieldValidator runat="server" ControlToValidate="EmailAddressTextBox" Display="Dynamic" ErrorMessage="Enter an e-mail address." />
                <asp:RegularExpressionValidator runat="server" ControlToValidate="EmailAddressTextBox" Display="Dynamic" ErrorMessage="Enter a valid e-mail address."
                    ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" /></p>
            <p>List: <asp:DropDownList ID="ListName" runat="server" />
                <asp:DropDownList ID="ListOperation" runat="server">
                    <asp:ListItem Value="SUB" Text="Subscribe" />
                    <asp:ListItem Value="REM" Text="Remove" />
                </asp:DropDownList>
                <asp:Button ID="SubmitButton" runat="server" Text="Submit" OnClick="SubmitButton_Click" /></p>
        </asp:View>
        <asp:View ID="ViewMessage" runat="server">
            <p><asp:Literal ID="LiteralMessage" runat="server" /></p>
            <asp:Button ID="BackButton" runat="server" Text="Back" CausesValidation="false" OnClick="BackButton_Click" />
        </asp:View>
    </asp:MultiView>
</asp:Content>
