<%@ Page Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html>
<html>
<head>
    <title>Orders</title>
    <link rel="stylesheet" href="/node_modules/tabulator-tables/dist/css/tabulator.min.css" />
    <script src="/node_modules/tabulator-tables/dist/js/tabulator.min.js"></script>
    <script src="/stubs/grid.js"></script>
</head>
<body>
    <div id="Grid"></div>
    <script>grid(document.getElementById("Grid"), <%= new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(Model) %>);</script>
</body>
</html>
