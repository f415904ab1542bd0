using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Includes_Controles_RalsaraNumerico : System.Web.UI.UserControl
{
    #region "Propiedades"
    private string _text;
    /// <summary>
    /// Defaults to nine decimal places until NumDecimales is set.
    /// </summary>
    private int _numDecimales = 9;
    /// <summary>
    /// The getter of Numero never returns this initial 0, because it reparses the text box on every
    /// read.
    /// </summary>
    private double? _numero = 0;
    private bool _intro;
    private bool _permiteNegativos;
    private bool _separadorMiles;
    private bool _ceroAutomatico;
    #endregion
    #region "Eventos"
    protected void Page_Load(object sender, System.EventArgs e)
    {
        
    }
    #endregion
    #region "Funciones"
    /// <summary>
    /// Obtiene o establece el control de texto internamente almacenado
    /// </summary>
    public TextBox txtNumero
    {
        get
        {
            return txtNumerico;
        }
        // Assignments are ignored, and the property always returns txtNumerico.
        set
        {

        }
    }
    /// <summary>
    /// Obtiene o establece el estilo CSS del control HTML.
    /// </summary>
    public string CssClass
    {
        get
        {
            return txtNumerico.CssClass;
        }
        set
        {
            txtNumerico.CssClass = value;
        }
    }
    /// <summary>
    /// Obtiene o establece el número máximo de caracteres permitidos para el control de texto. 
    /// </summary>
    public int MaxLength
    {
        get
        {
            return txtNumerico.MaxLength;
        }
        set
        {
            txtNumerico.MaxLength = value;
        }
    }
    /// <summary>
    /// Obtiene o establece un valor booleano que determina si el control se encuentra habilitado.
    /// </summary>
    public bool Enabled
    {
        get
        {
            return txtNumerico.Enabled;
        }
        set
        {
            txtNumerico.Enabled = value;
        }
    }
    /// <summary>
    /// Obtiene o establece un valor booleano que determina si el control es de solo lectura.
    /// </summary>
    public bool ReadOnly
    {
        get
        {
            return txtNumerico.ReadOnly;
        }
        set
        {

            txtNumerico.ReadOnly = value;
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
            return (int)txtNumerico.Height.Value;
        }
        set
        {
            txtNumerico.Height = value;
        }
    }
    /// <summary>
    /// Obtiene o establece el ancho del control.
    /// </summary>
    public int Width
    {
        get
        {
            return (int)txtNumerico.Width.Value;
        }
        set
        {
            txtNumerico.Width = value;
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
            // Client handlers are attached only from property setters. If none of them runs, the
            // box has no key, blur or focus handlers.
            ConfiguraTexto();
        }
    }
    /// <summary>
    /// Obtiene o establece un valor booleano que determina si el control admite o no que aparezca un cero en el control cuando este regresa foco y no tiene valor.
    /// </summary>
    public bool AutoCero
    {
        get
        {
            return _ceroAutomatico;
        }
        set
        {
            _ceroAutomatico = value;
            ConfiguraTexto();
        }
    }
    /// <summary>
    /// Obtiene o establece el número de decimales que el valor debe poseer.
    /// </summary>
    public int NumDecimales
    {
        get
        {
            return _numDecimales;
        }
        set
        {
            _numDecimales = value;
            ConfiguraTexto();
        }
    }
    /// <summary>
    /// Obtiene o establece un valor booleano que indica si el valor puede ser un número negativo
    /// </summary>
    public bool PermiteNegativos
    {
        get
        {
            return _permiteNegativos;
        }
        set
        {
            _permiteNegativos = value;
            ConfiguraTexto();
        }
    }
    /// <summary>
    /// Obtiene o establece un valor booleano que indica si el valor debe separar los miles con una coma
    /// </summary>
    public bool SeparadorMiles
    {
        get
        {
            return _separadorMiles;
        }
        set
        {
            _separadorMiles = value;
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
            txtNumerico.Attributes.Add("onkeydown", "Intro(this);");
        }
        else
        {
            txtNumerico.Attributes.Add("onkeydown", "SinIntro(this);");
        }

        if (_numDecimales > 0)
        {
            // The third argument tells KeyNumero whether decimals are allowed. It is false when
            // NumDecimales is 0 or less.
            txtNumerico.Attributes.Add("onkeypress", "KeyNumero(event," + _permiteNegativos.ToString().ToLower() + ",true);");
        }
        else
        {
            txtNumerico.Attributes.Add("onkeypress", "KeyNumero(event," + _permiteNegativos.ToString().ToLower() + ",false);");
        }

        if (_ceroAutomatico)
        {
            // Passes the same decimal count and separator flag that the server format uses, so
            // text formatted on blur matches what Text and Numero produce.
            txtNumerico.Attributes.Add("onBlur", "NumeroFormatBusqueda(event," + _numDecimales + "," + _separadorMiles.ToString().ToLower() + ");Autocero();");
        }
        else
        {
            txtNumerico.Attributes.Add("onBlur", "NumeroFormatBusqueda(event," + _numDecimales + "," + _separadorMiles.ToString().ToLower() + ");");
        }

        // Separators are removed on focus so that the user edits the bare number.
        txtNumerico.Attributes.Add("onFocus", "SinMiles(this);this.select();");
    }
    /// <summary>
    /// Obtiene o establece el valor del texto que posee el control.
    /// </summary>
    public string Text
    {
        get
        {
            if (txtNumerico.Text != string.Empty)
            {
                _text = txtNumerico.Text;
                return _text;
            }
            else
            {
                return string.Empty;
            }

        }
        set
        {
            _text = value;
            if (value == string.Empty)
            {
                _text = string.Empty;
                txtNumerico.Text = "";
                return;
            }
            // Example: NumDecimales 2 with SeparadorMiles gives "#,##0.00", so "1234.5" shows as
            // "1,234.50". With 0 decimals, values are rounded to whole numbers. The separators
            // follow the current culture.
            string formato = "0";
            if (_separadorMiles)
            {
                formato = "#,##0";
            }
            else
            {
                formato = "0";
            }
            if (_numDecimales > 0)
            {
                formato += ".";
                for (int i = 0; i < _numDecimales; i++)
                {
                    formato += "0";
                }
            }
            // Text that is not a number throws FormatException, which is not caught. The format is
            // taken from the settings at this moment, so a later change to NumDecimales or
            // SeparadorMiles does not reformat text already set.
            txtNumerico.Text = Convert.ToDouble(value).ToString(formato);
        }
    }
    /// <summary>
    /// Obtiene o establece el número del control.
    /// </summary>
    public double? Numero
    {
        get
        {
            if (txtNumerico.Text != string.Empty)
            {
                // double.Parse with default styles accepts the culture's thousands separator, so a
                // value shown with SeparadorMiles parses back. Any other non-numeric text throws.
                _numero = double.Parse(txtNumerico.Text);
                return _numero;
            }
            else
            {
                return null;
            }

        }
        set
        {
            _numero = value;
            if (value == null)
            {
                _numero = null; 
                txtNumerico.Text = "";
                return;
            }
            string formato = "0";
            if (_separadorMiles)
            {
                formato = "#,##0";
            }
            else
            {
                formato = "0";
            }
            if (_numDecimales > 0)
            {
                formato += ".";
                for (int i = 0; i < _numDecimales; i++)
                {
                    formato += "0";
                }
            }
            // Uses the same format as Text, built from the settings at the time of the call.
            txtNumerico.Text = _numero.Value.ToString(formato);
        }
    }
    #endregion
}
