<%@ Application Inherits="EJGrid.MvcApplication" %>
