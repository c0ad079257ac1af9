<%@ Page Language="C#" AutoEventWireup="true" Inherits="SampleListManager.Default" %>
<!DOCTYPE html>
<html>
<head><title>Mailing list sample</title></head>
<body>
    <form id="form1" runat="server">
        <asp:MultiView ID="MultiViewPage" runat="server" ActiveViewIndex="0">
            <asp:View ID="ViewForm" runat="server">
                <p>E-mail: <asp:TextBox ID="EmailAddressTextBox" runat="server" />
                    <asp:RequiredFieldValidator runat="server" ControlToValidate="EmailAddressTextBox" Display="Dynamic" ErrorMessage="Enter an e-mail address." />
                    <asp:RegularExpressionValidator runat="server" ControlToValidate="EmailAddressTextBox" Display="Dynamic" ErrorMessage="Enter a valid e-mail address."
                        ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" /></p>
                <p>List: <asp:DropDownList ID="ListName" runat="server" /></p>
                <asp:RadioButtonList ID="ListOperation" runat="server">
                    <asp:ListItem Value="SUB" Text="Subscribe" Selected="True" />
                    <asp:ListItem Value="REM" Text="Remove" />
                </asp:RadioButtonList>
                <asp:Button ID="ButtonSubmit" runat="server" Text="Submit" OnClick="ButtonSubmit_Click" />
            </asp:View>
            <asp:View ID="ViewMessage" runat="server">
                <p><asp:Literal ID="LiteralMessage" runat="server" /></p>
            </asp:View>
        </asp:MultiView>
    </form>
</body>
</html>
