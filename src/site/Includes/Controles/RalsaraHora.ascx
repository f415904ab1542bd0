<%@ Control Language="C#" AutoEventWireup="true" CodeFile="RalsaraHora.ascx.cs" Inherits="Includes_Controles_RalsaraHora" %>
<asp:TextBox ID="txtHora" runat="server"></asp:TextBox>
