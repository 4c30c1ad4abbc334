/*
 * Checks that ConfiguracionVentana carries control values through an XmlConfig file. One form is
 * filled and saved, then a second form built the same way is loaded from that file and compared
 * control by control. The controls are the custom numeric and text boxes, a check box, a combo
 * box, a radio button, controls nested in a group box, and a text box tagged "NG" that is expected
 * to get no key.
 */
using System;
using System.IO;
using System.Windows.Forms;
using OgamePlayer.Controles;
using Xunit;

namespace OgamePlayer.Tests
{
    public class ConfiguracionVentanaTests
    {
        /// <summary>
        /// Both forms are built here, so their controls have the same names. The combo has three
        /// items, so index 2 is its last one.
        /// </summary>
        private static Form Formulario()
        {
            var combo = new ComboBox { Name = "combo" };
            combo.Items.AddRange(new object[] { "a", "b", "c" });
            var grupo = new GroupBox { Name = "grupo" };
            grupo.Controls.AddRange(new Control[] { new CheckBox { Name = "marca" }, combo, new RadioButton { Name = "opcion" }, new TextBox { Name = "texto" } });
            var form = new Form { Name = "Prueba" };
            form.Controls.AddRange(new Control[] { new NumericUpDownEx { Name = "numero" }, new XPTextBox { Name = "xp" }, grupo, new TextBox { Name = "ignorado", Tag = "NG" } });
            form.Show();
            return form;
        }

        private static T Buscar<T>(Form form, string nombre) where T : Control
        {
            // Find with true also searches nested children, such as the group box contents.
            // Indexing [0] throws when no control has that name.
            return (T)form.Controls.Find(nombre, true)[0];
        }

        [Fact]
        public void ValoresVuelvenMenosElMarcadoNG()
        {
            // A Guid file name keeps this file apart from other test runs.
            string archivo = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            using (Form original = Formulario())
            {
                Buscar<NumericUpDownEx>(original, "numero").Value = 42;
                Buscar<XPTextBox>(original, "xp").Text = "escrito";
                Buscar<CheckBox>(original, "marca").Checked = true;
                Buscar<ComboBox>(original, "combo").SelectedIndex = 2;
                Buscar<RadioButton>(original, "opcion").Checked = true;
                Buscar<TextBox>(original, "texto").Text = "hola";
                Buscar<TextBox>(original, "ignorado").Text = "no se guarda";
                ConfiguracionVentana.GuardarConfiguracion(original, new XmlConfig(archivo));
            }

            using (Form copia = Formulario())
            {
                // Sin la marca NG, el control no tiene clave en el archivo y queda como esta.
                Buscar<TextBox>(copia, "ignorado").Tag = null;
                Buscar<TextBox>(copia, "ignorado").Text = "propio";
                ConfiguracionVentana.CargarConfiguracion(copia, new XmlConfig(archivo));
                // The file is deleted before the assertions, so a failed assertion does not leave
                // it behind.
                File.Delete(archivo);

                Assert.Equal(42, Buscar<NumericUpDownEx>(copia, "numero").Value);
                Assert.Equal("escrito", Buscar<XPTextBox>(copia, "xp").Text);
                Assert.True(Buscar<CheckBox>(copia, "marca").Checked);
                Assert.Equal(2, Buscar<ComboBox>(copia, "combo").SelectedIndex);
                Assert.True(Buscar<RadioButton>(copia, "opcion").Checked);
                Assert.Equal("hola", Buscar<TextBox>(copia, "texto").Text);
                Assert.Equal("propio", Buscar<TextBox>(copia, "ignorado").Text);
            }
        }
    }
}
