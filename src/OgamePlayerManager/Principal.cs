using System;
using System.IO;
using System.Windows.Forms;
using OgamePlayer;

namespace OgamePlayerManager {
    /// <summary>
    /// Ventana principal: guarda su estado, posicion y tamaño en un archivo junto al programa.
    /// </summary>
    public partial class Principal : Form {
        private readonly XmlConfig configuracion = new XmlConfig(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Configuracion.xml"));

        public Principal() {
            InitializeComponent();
        }

        private void Principal_Load(object sender, EventArgs e) {
            ConfiguracionVentana.CargarConfiguracion(this, configuracion);
        }

        private void Principal_FormClosing(object sender, FormClosingEventArgs e) {
            ConfiguracionVentana.GuardarConfiguracion(this, configuracion);
        }
    }
}
