<%@ Application Inherits="ChartDemo.MvcApplication" Language="C#" %>
