<%@ Page Language="C#" AutoEventWireup="true" Inherits="SampleLocalPickup.Default" %>
<!DOCTYPE html>
<html>
<head><title>Local pickup sample</title></head>
<body>
    <form id="form1" runat="server">
        <asp:MultiView ID="MultiViewPage" runat="server" ActiveViewIndex="0">
            <asp:View ID="ViewForm" runat="server">
                <p>Number of messages: <asp:TextBox ID="NumberTextBox" runat="server" Text="100" />
                    <asp:Button ID="SendButton" runat="server" Text="Send" OnClick="SendButton_Click" /></p>
            </asp:View>
            <asp:View ID="ViewResults" runat="server">
                <p><asp:Literal ID="LiteralStats" runat="server" Text="Sent in {0} ms in total, {1} ms per message." /></p>
            </asp:View>
        </asp:MultiView>
    </form>
</body>
</html>
