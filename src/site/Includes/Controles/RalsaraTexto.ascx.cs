using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Includes_Controles_RalsaraTexto : System.Web.UI.UserControl
{
    #region "Propiedades"
    private string _text;
    private string _toolTip;
    private bool _intro;
    private bool _mayusculas;
    private string _key;
    private string _value;
    #endregion
    #region "Eventos"
    protected void Page_Load(object sender, System.EventArgs e)
    {
        
    }
    #endregion
    #region "Funciones"
    /// <summary>
    /// Función que agrega Estilos al control
    /// </summary>
    public CssStyleCollection Style
    {
        get
        {
            if (txtTexto.Style != null)
            {
                return txtTexto.Style;
            }
            else
            {
                return null;
            }
        }
        set
        {
            // The assigned value is ignored and only the KeyStyle/ValueStyle pair is added. Both
            // must be set before this setter runs.
            txtTexto.Style.Add(_key, _value);
        }
    }

    /// <summary>
    /// Obtiene o establece la clave del estilo a adjuntarse
    /// </summary>
    public string KeyStyle
    {
        get
        {
            return _key;
        }
        set
        {
            _key = value;
        }
    }
    /// <summary>
    /// Obtiene o establece el valor del estilo a añadir
    /// </summary>
    public string ValueStyle
    {
        get
        {
            return _value;
        }
        set
        {
            _value = value;
        }
    }
    /// <summary>
    /// Obtiene o establece el estilo CSS del control HTML.
    /// </summary>
    public string CssClass
    {
        get
        {
            return txtTexto.CssClass;
        }
        set
        {
            txtTexto.CssClass = value;
        }
    }
    /// <summary>
    /// Obtiene o establece el número máximo de caracteres permitidos para el control de texto. 
    /// </summary>
    public int MaxLength
    {
        get
        {
            return txtTexto.MaxLength;
        }
        set
        {
            txtTexto.MaxLength = value;
        }
    }

    /// <summary>
    /// Obtiene o establece el número máximo de caracteres permitidos para el control de texto. 
    /// </summary>
    public int Prueba
    {
        // Reads and writes the same txtTexto.MaxLength as MaxLength.
        get
        {
            return txtTexto.MaxLength;
        }
        set
        {
            txtTexto.MaxLength = value;
        }
    }

    /// <summary>
    /// Obtiene o establece el valor del texto que posee el control.
    /// </summary>
    public string Text
    {
        get
        {
            // Returns the box's current text, so edits posted back by the user are seen.
            return txtTexto.Text;
        }
        set
        {
            _text = value;
            txtTexto.Text = value;
        }
    }
    /// <summary>
    /// Obtiene o establece el mensaje que se mostrará al poner el mouse por encima del control. 
    /// </summary>
    public string ToolTip
    {
        get
        {
            return txtTexto.ToolTip;
        }
        set
        {
            _toolTip = value;
            txtTexto.ToolTip = value;
        }
    }
    /// <summary>
    /// Obtiene o establece un valor booleano que determina si el control se encuentra habilitado.
    /// </summary>
    public bool Enabled
    {
        get
        {
            return txtTexto.Enabled;
        }
        set
        {
            txtTexto.Enabled = value;
        }
    }
    /// <summary>
    /// Obtiene o establece un valor booleano que determina si el control es de solo lectura.
    /// </summary>
    public bool ReadOnly
    {
        get
        {
            return txtTexto.ReadOnly;
        }
        set
        {
            txtTexto.ReadOnly = value;
        }
    }
    /// <summary>
    /// Obtiene o establece el modo de edición del control.
    /// </summary>
    public TextBoxMode TextMode
    {
        get
        {
            return txtTexto.TextMode;
        }
        set
        {
            txtTexto.TextMode = value;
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
            return (int)txtTexto.Height.Value;
        }
        set
        {
            txtTexto.Height = value;
        }
    }
    /// <summary>
    /// Obtiene o establece el ancho del control.
    /// </summary>
    public int Width
    {
        get
        {
            return (int)txtTexto.Width.Value;
        }
        set
        {
            txtTexto.Width = value;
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
            // Client handlers are attached only from property setters. If neither Intro nor
            // Mayusculas is set, the box has none.
            ConfiguraTexto();
        }
    }
    /// <summary>
    /// Obtiene o establece un valor booleano que determina si se trasforma el texto a mayuscula cuando el control pierde foco.
    /// </summary>
    public bool Mayusculas
    {
        get
        {
            return _mayusculas;
        }
        set
        {
            _mayusculas = value;
            ConfiguraTexto();
        }
    }
    /// <summary>
    /// Función que permite configurar el control, para indicar si el control admite o no el Intro o transformar a mayusculas.
    /// </summary>
    private void ConfiguraTexto()
    {
        if (_intro)
        {
            txtTexto.Attributes.Add("onkeydown", "Intro(this);");
        }
        else
        {
            // Attributes.Add replaces an existing key. The empty value therefore clears a handler
            // set by an earlier call when Intro is turned off.
            txtTexto.Attributes.Add("onkeydown", "");
        }

        if (_mayusculas)
        {
            txtTexto.Attributes.Add("onblur", "toUpper();");
        }
        else
        {
            // Clears an earlier toUpper handler when Mayusculas is turned off.
            txtTexto.Attributes.Add("onblur", "");
        }
        // onkeypress is always emptied, and Seleccionar is always attached to focus, whatever the
        // flags are.
        txtTexto.Attributes.Add("onkeypress", "");
        txtTexto.Attributes.Add("onfocus", "Seleccionar(this);");
    }
    /// <summary>
    /// Obtiene o establece el control de texto internamente almacenado.
    /// </summary>
    public TextBox textBoxResultado
    {
        get
        {
            return txtTexto;
        }
        // Assignments are ignored, and the property always returns txtTexto.
        set
        {
            
        }
    }
    #endregion
}
