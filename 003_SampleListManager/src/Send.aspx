<%@ Page Language="C#" AutoEventWireup="true" Inherits="SampleListManager.Send" %>
<!DOCTYPE html>
<html>
<head><title>Send to a mailing list</title></head>
<body>
    <form id="form1" runat="server">
        <asp:MultiView ID="MultiViewPage" runat="server" ActiveViewIndex="0">
            <asp:View ID="ViewForm" runat="server">
                <p>List: <asp:DropDownList ID="ListName" runat="server" /></p>
                <p>Subject: <asp:TextBox ID="SubjectTextBox" runat="server" />
                    <asp:RequiredFieldValidator runat="server" ControlToValidate="SubjectTextBox" ErrorMessage="Enter a subject." /></p>
                <p>Body: <asp:TextBox ID="BodyTextBox" runat="server" TextMode="MultiLine" />
                    <asp:RequiredFieldValidator runat="server" ControlToValidate="BodyTextBox" ErrorMessage="Enter a body." /></p>
                <asp:Button ID="ButtonSubmit" runat="server" Text="Send" OnClick="ButtonSubmit_Click" />
            </asp:View>
            <asp:View ID="ViewMessage" runat="server">
                <p>The messages were sent.</p>
            </asp:View>
        </asp:MultiView>
    </form>
</body>
</html>
