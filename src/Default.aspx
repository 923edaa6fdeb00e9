<%@ Page Language="C#" AutoEventWireup="true" Inherits="DataVisualization.Web._Default" %>

<!DOCTYPE html>
<html>
<head>
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
