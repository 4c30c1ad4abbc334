using System.Windows.Forms;

namespace OgamePlayer
{
    /// <summary>
    /// Caja de texto con borde simple; su Text es lo que el usuario escribe en ella.
    /// </summary>
    public class XPTextBox : UserControl
    {
        private readonly TextBox texto = new TextBox();

        public XPTextBox()
        {
            texto.BorderStyle = BorderStyle.FixedSingle;
            texto.Dock = DockStyle.Fill;
            Controls.Add(texto);
            Height = texto.Height;
        }

        public override string Text
        {
            get { return texto.Text; }
            set { texto.Text = value; }
        }
    }
}
