using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Includes_Controles_RalsaraHora : System.Web.UI.UserControl
{
    #region "Propiedades"
    private string _text;
    private TimeSpan? _hora = null;
    private bool _intro;
    private bool _autohora = true;
    /// <summary>
    /// Defaults to HHMM, the first enum value, until FormatoHora is set. Text and Hora choose the
    /// mask and the number of fields from it.
    /// </summary>
    private Formato _formato;
    #endregion
    #region "Métodos"
    /// <summary>
    /// Enumerado con el formato que se pueden presentar en las horas que están definidos en el control.
    /// </summary>
    public enum Formato { HHMM, HHMMSS };
    #endregion
    #region "Eventos"
    protected void Page_Load(object sender, System.EventArgs e)
    {
        
    }
    #endregion
    #region "Funciones"

    /// <summary>
    /// Obtiene o establece el estilo CSS del control HTML.
    /// </summary>
    public string CssClass
    {
        get
        {
            return txtHora.CssClass;
        }
        set
        {
            txtHora.CssClass = value;
        }
    }
    /// <summary>
    /// Obtiene o establece el número máximo de caracteres permitidos para el control de texto. 
    /// </summary>
    public int MaxLength
    {
        get
        {
            return txtHora.MaxLength;
        }
        set
        {
            txtHora.MaxLength = value;
        }
    }
    /// <summary>
    /// Obtiene o establece un valor booleano que determina si el control se encuentra habilitado.
    /// </summary>
    public bool Enabled
    {
        get
        {
            return txtHora.Enabled;
        }
        set
        {
            txtHora.Enabled = value;
        }
    }
    /// <summary>
    /// Obtiene o establece un valor booleano que determina si el control es de solo lectura.
    /// </summary>
    public bool ReadOnly
    {
        get
        {
            return txtHora.ReadOnly;
        }
        set
        {
            txtHora.ReadOnly = value;
        }
    }
    /// <summary>
    /// Obtiene o establece el alto de el control.
    /// </summary>
    public int Height
    {
        get
        {
            // Truncates Unit.Value and ignores its unit type. An unset height reads as 0.
            return (int)txtHora.Height.Value;
        }
        set
        {
            txtHora.Height = value;
        }
    }
    /// <summary>
    /// Obtiene o establece el ancho del control.
    /// </summary>
    public int Width
    {
        get
        {
            return (int)txtHora.Width.Value;
        }
        set
        {
            txtHora.Width = value;
        }
    }
    /// <summary>
    /// Obtiene o establece un valor booleano que determina si se presiona la tecla "Intro" se salta hacia el siguiente control.
    /// </summary>
    public bool Intro
    {
        get
        {
            return _intro;
        }
        set
        {
            _intro = value;
            // Client handlers are attached only from property setters. A control whose Intro,
            // FormatoHora and AutoHora are never set renders without them.
            ConfiguraTexto();
        }
    }
    /// <summary>
    /// Obtiene o establece el formato de la hora
    /// </summary>
    public Formato FormatoHora
    {
        get
        {
            return _formato;
        }
        set
        {
            _formato = value;
            if (_formato == Formato.HHMM)
            {
                // 5 fits "HH:MM" and 8 fits "HH:MM:SS".
                MaxLength = 5;
            }
            else
            {
                MaxLength = 8;
            }
            ConfiguraTexto();
        }
    }
    /// <summary>
    /// Obtiene o establece el valor que permite llenar la hora con ceros cuando el foco se encuentra en el control.
    /// </summary>
    public bool AutoHora
    {
        get
        {
            return _autohora;
        }
        set
        {
            _autohora = value;
            ConfiguraTexto();
        }
    }

    /// <summary>
    /// Función que permite configurar el control, para indicar si el control admite o no el Intro.
    /// </summary>
    private void ConfiguraTexto()
    {
        if (_intro)
        {
            txtHora.Attributes.Add("onkeydown", "Intro(this);");
        }
        else
        {
            txtHora.Attributes.Add("onkeydown", "SinIntro(this);");
        }

        if (_autohora)
        {
            // Attributes.Add replaces an existing key. With AutoHora on, which is the default,
            // this overrides the handler chosen above, so Intro(this) runs whatever Intro is.
            txtHora.Attributes.Add("onkeydown", "AutoHora(this);Intro(this);");
        }

        txtHora.Attributes.Add("onkeypress", "KeyHora(event);");
        // Passes the enum name, "HHMM" or "HHMMSS", to the client formatter. It is rewritten by
        // every setter that calls this, so it follows FormatoHora.
        txtHora.Attributes.Add("onchange", "HoraFormat(event,'" + _formato.ToString() + "');");
        txtHora.Attributes.Add("onfocus", "Seleccionar(this);");
    }

    /// <summary>
    /// Obtiene o establece el valor del texto que posee el control.
    /// </summary>
    public string Text
    {
        get
        {
            // A blank time holds the "  :  " mask, which is not empty, so the mask itself is
            // returned here. Hora trims the mask instead.
            if (txtHora.Text != string.Empty)
            {
                _text = txtHora.Text;
                return _text;
            }
            else
            {
                return string.Empty;
            }

        }
        set
        {
           try
            {
                _text = value;
                // Null does not match here. TimeSpan.Parse then throws, and the catch below shows
                // the empty mask.
                if (value == string.Empty)
                {
                    if (_formato == Formato.HHMM)
                    {
                        // The spaces keep the colons in place, so a blank field still shows the
                        // mask.
                        txtHora.Text = "  :  ";
                    }
                    else
                    {
                        txtHora.Text = "  :  :  ";
                    }
                    _text = string.Empty;
                }
                else
                {
                    if (_formato == Formato.HHMM)
                    {
                        // Only the hour and minute fields are kept. "9:5" becomes "09:05", and
                        // "1.02:30" loses its day and gives "02:30".
                        txtHora.Text = TimeSpan.Parse(value).Hours.ToString("00") + ":" + TimeSpan.Parse(value).Minutes.ToString("00");
                    }
                    else
                    {
                        txtHora.Text = TimeSpan.Parse(value).Hours.ToString("00") + ":" + TimeSpan.Parse(value).Minutes.ToString("00") + ":" + TimeSpan.Parse(value).Seconds.ToString("00");
                    }
                }
            }
            catch
            {
                // Any value that cannot be parsed blanks the control instead of throwing.
                _text = string.Empty;
                if (_formato == Formato.HHMM)
                {
                    txtHora.Text = "  :  ";
                }
                else
                {
                    txtHora.Text = "  :  :  ";
                }
            }
        }
    }
    /// <summary>
    /// Obtiene o establece la hora en el formato de TimeSpan
    /// </summary>
    public TimeSpan? Hora
    {
        get
        {
            // Trimming spaces and colons makes the blank mask count as empty.
            if (txtHora.Text.Trim(' ', ':') != string.Empty)
            {
                // Unlike the setters, a parse failure here is not caught and reaches the caller.
                _hora = TimeSpan.Parse(txtHora.Text);
                return _hora;
            }
            else
            {
                return null;
            }

        }
        set
        {
            try
            {
                _hora = value;
                if (value == null)
                {
                    // Goes through Text, so a null time shows the empty mask for the current
                    // format.
                    Text = "";
                    _hora = null; 
                }
                else
                {
                    if (_formato == Formato.HHMM)
                    {
                        // Days are dropped: 1 day and 3 hours shows as "03:00".
                        Text = value.Value.Hours.ToString("00") + ":" + value.Value.Minutes.ToString("00");
                    }
                    else
                    {
                        Text = value.Value.Hours.ToString("00") + ":" + value.Value.Minutes.ToString("00") + ":" + value.Value.Seconds.ToString("00");
                    }
                }
            }
            catch
            {
                _hora = null;
                Text = "";
            }
        }
    }
    /// <summary>
    /// Obtiene o establece el control TextBox que posee internamente para almacenar las hora.
    /// </summary>
    public TextBox TextBoxResultado
    {
        get
        {
            return txtHora;
        }
    }
    #endregion

}
