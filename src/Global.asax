<%@ Application Inherits="Grid_table.MvcApplication" %>
