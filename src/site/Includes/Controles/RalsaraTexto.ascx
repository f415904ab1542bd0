<%@ Control Language="C#" AutoEventWireup="true" CodeFile="RalsaraTexto.ascx.cs" Inherits="Includes_Controles_RalsaraTexto" %>
<asp:TextBox ID="txtTexto" runat="server"></asp:TextBox>
