using System.Windows.Forms;

namespace OgamePlayer.Controles
{
    /// <summary>
    /// Control numerico de la biblioteca, cuyo Value guarda ConfiguracionVentana.
    /// </summary>
    public class NumericUpDownEx : NumericUpDown
    {
    }
}
