<%@ Page Language="C#" Inherits="WebTabControlDemo._Default" %>
<!DOCTYPE html>
<html>
<head>
    <title>WebTabControlDemo</title>
    <script type="text/javascript" src="/node_modules/jquery/dist/jquery.min.js"></script>
    <script type="text/javascript" src="/node_modules/jquery-ui/dist/jquery-ui.min.js"></script>
    <script type="text/javascript" src="/TabControl.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
