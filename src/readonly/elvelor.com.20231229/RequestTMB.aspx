<%@ Page Language="C#" AutoEventWireup="true" Src="RequestTMB.aspx.cs" Inherits="RequestTMB" %>
<html>
<body>
    <form id="frmRequestTMB" runat="server">
    </form>
</body>
</html>
