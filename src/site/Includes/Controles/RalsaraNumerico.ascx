<%@ Control Language="C#" AutoEventWireup="true" CodeFile="RalsaraNumerico.ascx.cs" Inherits="Includes_Controles_RalsaraNumerico" %>
<asp:TextBox ID="txtNumerico" runat="server"></asp:TextBox>
