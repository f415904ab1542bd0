<%@ Page Language="C#" AutoEventWireup="true" %>
<%@ Register Src="~/Includes/Controles/RalsaraHora.ascx" TagPrefix="ralsara" TagName="RalsaraHora" %>
<%@ Register Src="~/Includes/Controles/RalsaraNumerico.ascx" TagPrefix="ralsara" TagName="RalsaraNumerico" %>
<%@ Register Src="~/Includes/Controles/RalsaraTexto.ascx" TagPrefix="ralsara" TagName="RalsaraTexto" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            hora.Hora = new TimeSpan(8, 30, 0);
            numero.Numero = 1234.5;
        }
    }
    protected void btnEnviar_Click(object sender, EventArgs e)
    {
        lblResultado.Text = Server.HtmlEncode("Hora: " + hora.Hora + " | Número: " + numero.Numero + " | Texto: " + texto.Text);
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Controles Ralsara</title>
    <script type="text/javascript" src="Includes/Scripts/Controles.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        Hora: <ralsara:RalsaraHora ID="hora" runat="server" Intro="true" /><br />
        N&uacute;mero: <ralsara:RalsaraNumerico ID="numero" runat="server" NumDecimales="2" SeparadorMiles="true" /><br />
        Texto: <ralsara:RalsaraTexto ID="texto" runat="server" Mayusculas="true" Intro="true" /><br />
        <asp:Button ID="btnEnviar" runat="server" Text="Enviar" OnClick="btnEnviar_Click" />
        <asp:Label ID="lblResultado" runat="server" />
    </form>
</body>
</html>
