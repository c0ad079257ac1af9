<%@ Page Language="C#" MasterPageFile="~/Pages/Site.master" AutoEventWireup="true" Inherits="Soldato.MailToolkit.ListManager.Pages.Admin.SendMessage" Title="Send a message" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <asp:MultiView ID="MultiViewPage" runat="server" ActiveViewIndex="0">
        <asp:View ID="ViewForm" runat="server">
            <p>List: <asp:DropDownList ID="ListName" runat="server" /></p>
            <p>Subject: <asp:TextBox ID="SubjectTextBox" runat="server" />
                <asp:RequiredFieldValidator runat="server" ControlToValidate="SubjectTextBox" ErrorMessage="Enter a subject." /></p>
            <p>Body: <asp:TextBox ID="BodyTextBox" runat="server" TextMode="MultiLine" />
                <asp:RequiredFieldValidator runat="server" ControlToValidate="BodyTextBox" ErrorMessage="Enter a body." /></p>
            <asp:Button ID="SubmitButton" runat="server" Text="Send" OnClick="SubmitButton_Click" />
        </asp:View>
        <asp:View ID="ViewResult" runat="server">
            <p>The message was sent to every member of the list.</p>
            <asp:Button ID="BackButton" runat="server" Text="Back" CausesValidation="false" OnClick="BackButton_Click" />
        </asp:View>
    </asp:MultiView>
</asp:Content>
