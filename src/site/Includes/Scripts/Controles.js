// Funciones de cliente que los controles de Includes/Controles escriben en su TextBox
// (RalsaraHora, RalsaraNumerico y RalsaraTexto). Donde no reciben el evento lo toman de window.event.

/// Selecciona todo el texto del control cuando recibe el foco.
function Seleccionar(control) {
    control.select();
}

/// Con la tecla Intro no envía el formulario y pasa el foco al siguiente control habilitado y visible.
function Intro(control) {
    if (window.event.keyCode != 13) return;
    window.event.preventDefault();
    var controles = control.form.elements;
    for (var i = Array.prototype.indexOf.call(controles, control) + 1; i < controles.length; i++) {
        if (!controles[i].disabled && controles[i].offsetParent != null) {
            controles[i].focus();
            return;
        }
    }
}

/// Con la tecla Intro no envía el formulario y el foco se queda en el control.
function SinIntro(control) {
    if (window.event.keyCode == 13) window.event.preventDefault();
}

/// Llena con ceros los espacios de la máscara de la hora, conservando la selección.
function AutoHora(control) {
    var inicio = control.selectionStart, fin = control.selectionEnd;
    control.value = control.value.replace(/ /g, '0');
    control.setSelectionRange(inicio, fin);
}

/// Solo deja escribir dígitos y ':' en la hora.
function KeyHora(event) {
    if ('0123456789:'.indexOf(event.key) < 0) event.preventDefault();
}

/// Da a la hora el formato HH:MM ('HHMM') o HH:MM:SS ('HHMMSS'); una hora no válida queda en la máscara vacía.
function HoraFormat(event, formato) {
    var control = event.target;
    var partes = control.value.split(':');
    var limites = formato == 'HHMMSS' ? [23, 59, 59] : [23, 59];
    var hora = /\d/.test(control.value) ? [] : null;
    for (var i = 0; hora && i < limites.length; i++) {
        var parte = (partes[i] || '').trim();
        hora = /^\d{0,2}$/.test(parte) && Number(parte) <= limites[i] ? hora.concat(('0' + Number(parte)).slice(-2)) : null;
    }
    control.value = hora ? hora.join(':') : (formato == 'HHMMSS' ? '  :  :  ' : '  :  ');
}

/// Solo deja escribir dígitos, '-' si se permiten negativos y '.' si hay decimales.
function KeyNumero(event, negativos, decimales) {
    var permitidos = '0123456789' + (negativos ? '-' : '') + (decimales ? '.' : '');
    if (permitidos.indexOf(event.key) < 0) event.preventDefault();
}

/// Redondea el número a los decimales dados, con ',' entre los miles si se pide; si no es número lo deja vacío.
function NumeroFormatBusqueda(event, decimales, miles) {
    var control = event.target;
    var numero = Number(control.value.replace(/,/g, ''));
    control.value = control.value.trim() == '' || isNaN(numero) ? '' : numero.toLocaleString('en-US',
        { minimumFractionDigits: decimales, maximumFractionDigits: decimales, useGrouping: miles });
}

/// Pone un cero en el control si quedó vacío.
function Autocero() {
    var control = window.event.target;
    if (control.value == '') control.value = '0';
}

/// Quita los separadores de miles para poder editar el número.
function SinMiles(control) {
    control.value = control.value.replace(/,/g, '');
}

/// Pasa el texto del control a mayúsculas.
function toUpper() {
    var control = window.event.target;
    control.value = control.value.toUpperCase();
}
