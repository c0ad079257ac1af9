<%@ Page Language="C#" AutoEventWireup="true" Inherits="SampleListManager.Verify" %>
<!DOCTYPE html>
<html>
<head><title>Mailing list confirmation</title></head>
<body>
    <form id="form1" runat="server">
        <p><asp:Literal ID="LiteralMessage" runat="server" /></p>
    </form>
</body>
</html>
