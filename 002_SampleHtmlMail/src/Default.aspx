<%@ Page Language="C#" AutoEventWireup="true" Inherits="SampleHtmlMail._Default" %>
<!DOCTYPE html>
<html>
<head><title>HTML mail sample</title></head>
<body>
    <form id="form1" runat="server">
        <asp:MultiView ID="MultiViewPage" runat="server" ActiveViewIndex="0">
            <asp:View ID="ViewForm" runat="server">
                <p>Recipient: <asp:TextBox ID="RecipientAddressTextBox" runat="server" /></p>
                <p>Reply to: <asp:TextBox ID="ReplyToAddressTextBox" runat="server" /></p>
                <p>Placeholder 0: <asp:TextBox ID="Placeholder0TextBox" runat="server" /></p>
                <p>Placeholder 1: <asp:TextBox ID="Placeholder1TextBox" runat="server" /></p>
                <p>
                    <asp:LinkButton ID="SendSimpleButton" runat="server" Text="Send" OnClick="SendSimpleButton_Click" /> |
                    <asp:LinkButton ID="SendReplyButton" runat="server" Text="Send with reply-to" OnClick="SendReplyButton_Click" /> |
                    <asp:LinkButton ID="SendSimpleLocalizedButton" runat="server" Text="Send in Czech" OnClick="SendSimpleLocalizedButton_Click" /> |
                    <asp:LinkButton ID="SendReplyLocalizedButton" runat="server" Text="Send in Czech with reply-to" OnClick="SendReplyLocalizedButton_Click" />
                </p>
            </asp:View>
            <asp:View ID="ViewMessage" runat="server">
                <p>The message was sent.</p>
            </asp:View>
        </asp:MultiView>
    </form>
</body>
</html>
