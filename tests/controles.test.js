// Pruebas de los controles en Chromium, contra el sitio servido por serve.sh (nginx y fastcgi-mono-server4).
const { test, before, after } = require('node:test');
const assert = require('node:assert');
const { spawn } = require('node:child_process');
const fs = require('node:fs');
const os = require('node:os');
const path = require('node:path');
const net = require('node:net');
const { chromium } = require('playwright-core');

// Página de prueba con los casos que el ejemplo no muestra; se sirve desde una copia temporal de src/site.
const PRUEBA = `<%@ Page Language="C#" AutoEventWireup="true" %>
<%@ Register Src="~/Includes/Controles/RalsaraHora.ascx" TagPrefix="r" TagName="Hora" %>
<%@ Register Src="~/Includes/Controles/RalsaraNumerico.ascx" TagPrefix="r" TagName="Numerico" %>
<%@ Register Src="~/Includes/Controles/RalsaraTexto.ascx" TagPrefix="r" TagName="Texto" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            horaLarga.Hora = new TimeSpan(7, 5, 9);
            horaMala.Text = "99:xx";
            numLibre.Text = "-12";
            textoProp.ToolTip = "ayuda";
            textoProp.KeyStyle = "color";
            textoProp.ValueStyle = "red";
            textoProp.Style = null;
        }
        lbl.Text = string.Join("|", new object[] { horaMala.Hora == null, horaLarga.Hora, numLibre.Numero,
            horaProp.CssClass, horaProp.MaxLength, horaProp.Enabled, horaProp.ReadOnly, horaProp.Height, horaProp.Width, horaProp.TextBoxResultado.ID,
            numProp.CssClass, numProp.MaxLength, numProp.Enabled, numProp.ReadOnly, numProp.Height, numProp.Width, numProp.txtNumero.ID,
            textoProp.CssClass, textoProp.Prueba, textoProp.Enabled, textoProp.ReadOnly, textoProp.Height, textoProp.Width, textoProp.TextMode, textoProp.textBoxResultado.ID });
    }
</script>
<html><head><script src="Includes/Scripts/Controles.js"></script></head><body><form id="form1" runat="server">
<r:Hora ID="horaLarga" runat="server" FormatoHora="HHMMSS" AutoHora="false" />
<r:Hora ID="horaMala" runat="server" FormatoHora="HHMM" />
<r:Numerico ID="numLibre" runat="server" NumDecimales="0" PermiteNegativos="true" AutoCero="true" />
<r:Hora ID="horaProp" runat="server" CssClass="c" MaxLength="6" Enabled="true" ReadOnly="true" Height="20" Width="90" />
<r:Numerico ID="numProp" runat="server" CssClass="c" MaxLength="6" Enabled="true" ReadOnly="true" Height="20" Width="90" />
<r:Texto ID="textoProp" runat="server" CssClass="c" Prueba="9" Enabled="true" ReadOnly="true" Height="20" Width="90" TextMode="MultiLine" />
<asp:Button ID="btn" runat="server" Text="Enviar" /><asp:Label ID="lbl" runat="server" />
</form></body></html>`;

let servidor, navegador, sitio, url;

before(async () => {
    sitio = fs.mkdtempSync(path.join(os.tmpdir(), 'sitio-'));
    fs.cpSync(path.join(__dirname, '..', 'src', 'site'), sitio, { recursive: true });
    fs.writeFileSync(path.join(sitio, 'Prueba.aspx'), PRUEBA);
    const puerto = await new Promise(listo => {
        const s = net.createServer().listen(0, '127.0.0.1', () => { const p = s.address().port; s.close(() => listo(p)); });
    });
    url = `http://127.0.0.1:${puerto}/`;
    servidor = spawn('bash', [path.join(__dirname, '..', 'serve.sh'), sitio, String(puerto)], { stdio: 'inherit' });
    for (let i = 0; ; i++) {
        const r = await fetch(url + 'Prueba.aspx').catch(() => null);
        if (r && r.ok) break;
        if (i > 120) throw new Error('el sitio no responde: ' + (r && await r.text()));
        await new Promise(listo => setTimeout(listo, 1000));
    }
    navegador = await chromium.launch({ executablePath: '/usr/bin/chromium', args: ['--no-sandbox', '--disable-gpu',
        '--disable-background-networking', '--disable-component-update', '--disable-sync', '--no-first-run'] });
});

after(async () => {
    await navegador?.close();
    servidor?.kill();
    fs.rmSync(sitio, { recursive: true, force: true });
});

// Abre una página; un error de la página hace fallar la prueba.
async function abrir(pagina = '') {
    const page = await navegador.newPage();
    page.on('pageerror', error => { throw error; });
    await page.goto(url + pagina);
    return page;
}

const enfocado = page => page.evaluate(() => document.activeElement.id);
const seleccion = (page, id) => page.$eval('#' + id, c => c.value.substring(c.selectionStart, c.selectionEnd));

test('RalsaraHora del ejemplo muestra la hora dada y la lee de vuelta', async () => {
    const page = await abrir();
    assert.strictEqual(await page.inputValue('#hora_txtHora'), '08:30');
    await page.fill('#hora_txtHora', '14:45');
    await page.click('#btnEnviar');
    assert.match(await page.textContent('#lblResultado'), /Hora: 14:45:00 \|/);
});

test('RalsaraNumerico del ejemplo muestra el número dado y lo lee de vuelta', async () => {
    const page = await abrir();
    assert.strictEqual(await page.inputValue('#numero_txtNumerico'), '1,234.50');
    await page.fill('#numero_txtNumerico', '9876.5');
    await page.click('#btnEnviar');
    assert.match(await page.textContent('#lblResultado'), /Número: 9876.5 \|/);
});

test('RalsaraTexto del ejemplo lee de vuelta el texto escrito', async () => {
    const page = await abrir();
    await page.fill('#texto_txtTexto', 'hola mundo');
    await page.click('#btnEnviar');
    assert.match(await page.textContent('#lblResultado'), /Texto: HOLA MUNDO$/);
});

test('ayudas de RalsaraHora: selección, teclas, Intro, formato y máscara', async () => {
    const page = await abrir();
    await page.focus('#hora_txtHora');
    assert.strictEqual(await seleccion(page, 'hora_txtHora'), '08:30');
    await page.keyboard.type('7a:3');
    assert.strictEqual(await page.inputValue('#hora_txtHora'), '7:3');
    await page.keyboard.press('Enter');
    assert.strictEqual(await enfocado(page), 'numero_txtNumerico');
    assert.strictEqual(await page.inputValue('#hora_txtHora'), '07:03');
    assert.strictEqual(await page.textContent('#lblResultado'), '');
    await page.focus('#hora_txtHora');
    await page.keyboard.type('24:00');
    await page.keyboard.press('Tab');
    assert.strictEqual(await page.inputValue('#hora_txtHora'), '  :  ');
    await page.focus('#hora_txtHora');
    await page.keyboard.press('Shift');
    assert.strictEqual(await seleccion(page, 'hora_txtHora'), '00:00');
    await page.keyboard.type('9');
    assert.strictEqual(await page.inputValue('#hora_txtHora'), '9');
});

test('ayudas de RalsaraNumerico: sin miles al enfocar, teclas, formato con miles y Enter sin enviar', async () => {
    const page = await abrir();
    await page.focus('#numero_txtNumerico');
    assert.strictEqual(await seleccion(page, 'numero_txtNumerico'), '1234.50');
    await page.keyboard.type('-a1234567.891');
    assert.strictEqual(await page.inputValue('#numero_txtNumerico'), '1234567.891');
    await page.keyboard.press('Enter');
    assert.strictEqual(await enfocado(page), 'numero_txtNumerico');
    assert.strictEqual(await page.textContent('#lblResultado'), '');
    await page.keyboard.press('Tab');
    assert.strictEqual(await page.inputValue('#numero_txtNumerico'), '1,234,567.89');
    await page.fill('#numero_txtNumerico', 'x');
    await page.keyboard.press('Tab');
    assert.strictEqual(await page.inputValue('#numero_txtNumerico'), '');
});

test('ayudas de RalsaraTexto: selección, mayúsculas al salir e Intro al botón', async () => {
    const page = await abrir();
    await page.fill('#texto_txtTexto', 'abc');
    await page.focus('#hora_txtHora');
    await page.focus('#texto_txtTexto');
    assert.strictEqual(await seleccion(page, 'texto_txtTexto'), 'ABC');
    await page.keyboard.type('hola');
    await page.keyboard.press('Enter');
    assert.strictEqual(await enfocado(page), 'btnEnviar');
    assert.strictEqual(await page.inputValue('#texto_txtTexto'), 'HOLA');
    assert.strictEqual(await page.textContent('#lblResultado'), '');
});

test('HHMMSS sin AutoHora ni Intro, y número con negativos, sin decimales ni miles y Autocero', async () => {
    const page = await abrir('Prueba.aspx');
    assert.strictEqual(await page.inputValue('#horaLarga_txtHora'), '07:05:09');
    await page.fill('#horaLarga_txtHora', '');
    await page.keyboard.type('8:5');
    await page.keyboard.press('Enter');
    assert.strictEqual(await enfocado(page), 'horaLarga_txtHora');
    await page.keyboard.press('Tab');
    assert.strictEqual(await page.inputValue('#horaLarga_txtHora'), '08:05:00');
    assert.strictEqual(await page.inputValue('#horaMala_txtHora'), '  :  ');
    assert.strictEqual(await page.inputValue('#numLibre_txtNumerico'), '-12');
    await page.fill('#numLibre_txtNumerico', '');
    await page.keyboard.type('-12.');
    assert.strictEqual(await page.inputValue('#numLibre_txtNumerico'), '-12');
    await page.fill('#numLibre_txtNumerico', '1234.6');
    await page.keyboard.press('Tab');
    assert.strictEqual(await page.inputValue('#numLibre_txtNumerico'), '1235');
    await page.fill('#numLibre_txtNumerico', '');
    await page.focus('#horaLarga_txtHora');
    assert.strictEqual(await page.inputValue('#numLibre_txtNumerico'), '0');
});

test('los controles leen de vuelta lo que tiene su TextBox, también la máscara vacía en la devolución', async () => {
    const page = await abrir('Prueba.aspx');
    const propiedades = 'c|6|True|True|20|90|txtHora|c|6|True|True|20|90|txtNumerico|c|9|True|True|20|90|MultiLine|txtTexto';
    assert.strictEqual(await page.textContent('#lbl'), 'True|07:05:09|-12|' + propiedades);
    const texto = page.locator('#textoProp_txtTexto');
    assert.deepStrictEqual(await texto.evaluate(c => [c.tagName, c.title, c.style.color, c.className, c.readOnly]),
        ['TEXTAREA', 'ayuda', 'red', 'c', true]);
    await page.fill('#horaLarga_txtHora', '10:20:30');
    await page.click('#btn');
    assert.strictEqual(await page.textContent('#lbl'), 'True|10:20:30|-12|' + propiedades);
});
