/*
 * Checks XmlConfig in two ways. Values of several types are written with SetProperty, saved, and
 * reread by a new instance, and they must come back equal. A missing or unconvertible key must
 * give the caller's default. Tests in this assembly run one at a time.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using OgamePlayer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OgamePlayer.Tests
{
    public class XmlConfigTests
    {
        [Fact]
        public void CadaValorVuelveDelArchivoConSuTipo()
        {
            string archivo = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            var config = new XmlConfig(archivo);
            config.SetProperty("estado", FormWindowState.Maximized);
            config.SetProperty("posicion", new Point(-5, 7));
            config.SetProperty("tamaño", new Size(300, 200));
            // The decimal 12 is stored as the text "12", which GetInt reads back as the int 12.
            config.SetProperty("numero", 12m);
            config.SetProperty("marcado", true);
            config.SetProperty("indice", 2);
            // The comma and angle brackets check that the text survives XML escaping.
            config.SetProperty("texto", "hola, <mundo>");
            config.Save();

            var leida = new XmlConfig(archivo);
            File.Delete(archivo);
            Assert.Equal(FormWindowState.Maximized, (FormWindowState)leida.GetEnum("estado", FormWindowState.Normal));
            Assert.Equal(new Point(-5, 7), leida.GetPoint("posicion"));
            Assert.Equal(new Size(300, 200), leida.GetSize("tamaño"));
            Assert.Equal(12, leida.GetInt("numero", 0));
            Assert.True(leida.GetBool("marcado", false));
            Assert.Equal(2, leida.GetInt("indice", 0));
            Assert.Equal("hola, <mundo>", leida.GetString("texto", null));
        }

        [Fact]
        public void ValorQueFaltaOIlegibleDaElDefecto()
        {
            // Nothing is saved, so no file exists and the dictionary starts empty.
            var config = new XmlConfig(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml"));
            config.SetProperty("texto", "abc");

            Assert.False(config.ContainsKey("falta"));
            Assert.Equal(3, config.GetInt("falta", 3));
            Assert.Equal("x", config.GetString("falta", "x"));
            // "abc" is not a number, so the converter throws, and Leer catches this and returns
            // the default 7. The bool and enum reads below fall back to their defaults the same
            // way.
            Assert.Equal(7, config.GetInt("texto", 7));
            Assert.True(config.GetBool("texto", true));
            Assert.Equal(FormWindowState.Minimized, (FormWindowState)config.GetEnum("texto", FormWindowState.Minimized));
        }
    }
}
