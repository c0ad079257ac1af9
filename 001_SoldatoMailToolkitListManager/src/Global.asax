<%@ Application Language="C#" Inherits="Soldato.MailToolkit.ListManager.Global" %>
