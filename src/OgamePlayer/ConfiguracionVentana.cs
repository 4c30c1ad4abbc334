/*
 * Saves and restores a window's geometry and the values of its input controls in an XmlConfig,
 * using keys built from the dotted path of control names. GuardarConfiguracion walks the control
 * tree recursively, writes each value and then calls Save, while CargarConfiguracion walks the
 * same tree and reads the values back. Both walks build keys the same way, so a form "Main" with
 * panel "P" holding checkbox "C" stores the checkbox under "Main.P.C". Controls tagged "NG" are
 * skipped together with everything inside them. Errors are swallowed per control, so one failing
 * control does not stop the others.
 */
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

namespace OgamePlayer
{
    class ConfiguracionVentana
    {
        /// <summary>
        /// Guarda el estado y los controles de la ventana
        /// </summary>
        /// <param name="control">Formulario a guardar</param>
        /// <param name="configuracion">Donde se guardara</param>
        public static void GuardarConfiguracion(Control control, XmlConfig configuracion)
        {
            try
            {
                // The prefix is the form name plus a dot, so every key below starts with that
                // name; Save runs once, after the whole tree has been written, and any exception
                // from it is discarded silently.
                GuardarControles(control, configuracion, control.Name + ".");

                configuracion.Save();
            }
            catch { };
        }

        private static void GuardarControles(Control control, XmlConfig configuracion, string entrada)
        {
            #region Tamaño del formulario
            try
            {
                if (control is Form)
                {
                    // Removing the trailing dot places the geometry keys beside the control keys
                    // rather than under them, e.g. prefix "Main." gives "Main_Estado",
                    // "Main_Posicion" and "Main_Tamaño".
                    configuracion.SetProperty(entrada.Remove(entrada.Length - 1) + "_Estado", ((Form)control).WindowState);
                    configuracion.SetProperty(entrada.Remove(entrada.Length - 1) + "_Posicion", control.Location);
                    configuracion.SetProperty(entrada.Remove(entrada.Length - 1) + "_Tamaño", control.Size);
                }
            }
            catch { }
            #endregion

            #region Controles
            string alias;
            foreach (Control c in control.Controls)
            {
                try
                {
                    // Because of the continue, a control tagged "NG" is neither stored nor
                    // recursed into, so its children are excluded as well.
                    if (c.Tag != null && c.Tag.ToString() == "NG") continue; //el control no se toma en cuenta

                    alias = entrada + c.Name;
                    // The first matching type wins; a control recurses only when it has children
                    // and matches none of these input types. A ComboBox stores its SelectedIndex,
                    // not its text.
                    if (c is Controles.NumericUpDownEx)
                        configuracion.SetProperty(alias, ((Controles.NumericUpDownEx)c).Value);
                    else if (c is CheckBox)
                        configuracion.SetProperty(alias, ((CheckBox)c).Checked);
                    else if (c is ComboBox)
                        configuracion.SetProperty(alias, ((ComboBox)c).SelectedIndex);
                    else if (c is RadioButton)
                        configuracion.SetProperty(alias, ((RadioButton)c).Checked);
                    else if (c is TextBox)
                        configuracion.SetProperty(alias, ((TextBox)c).Text);
                    else if (c is XPTextBox)
                        configuracion.SetProperty(alias, ((XPTextBox)c).Text);
                    else if (c.Controls != null && c.Controls.Count > 0)
                        GuardarControles(c, configuracion, alias + ".");
                }
                catch { }
            }
            #endregion
        }

        /// <summary>
        /// Carga el estado y los controles de la ventana
        /// </summary>
        /// <param name="control">Formulario a cargar</param>
        /// <param name="configuracion">De donde se cargara</param>
        public static void CargarConfiguracion(Control control, XmlConfig configuracion)
        {
            try
            {
                CargarControles(control, configuracion, control.Name + ".");
            }
            catch { };
        }

        private static void CargarControles(Control control, XmlConfig configuracion, string entrada)
        {
            #region Tamaño del formulario
            try
            {
                if (control is Form)
                {
                    // Each value is applied only if its key exists, so a form that was never saved
                    // keeps its designer geometry; location and size are applied before the window
                    // state.
                    if (configuracion.ContainsKey(entrada.Remove(entrada.Length - 1) + "_Posicion")) control.Location = configuracion.GetPoint(entrada.Remove(entrada.Length - 1) + "_Posicion");
                    if (configuracion.ContainsKey(entrada.Remove(entrada.Length - 1) + "_Tamaño")) control.Size = configuracion.GetSize(entrada.Remove(entrada.Length - 1) + "_Tamaño");
                    // Maximized is passed to GetEnum as its fallback value.
                    if (configuracion.ContainsKey(entrada.Remove(entrada.Length - 1) + "_Estado")) ((Form)control).WindowState = (FormWindowState)configuracion.GetEnum(entrada.Remove(entrada.Length - 1) + "_Estado", FormWindowState.Maximized);
                }
            }
            catch { }
            #endregion

            #region Controles
            string alias;
            foreach (Control c in control.Controls)
            {
                try
                {
                    if (c.Tag != null && c.Tag.ToString() == "NG") continue; //el control no se toma en cuenta
                    alias = entrada + c.Name;

                    // Containers never get an entry of their own, so they always reach their
                    // children through this branch; an input control with no stored entry keeps
                    // its current value.
                    if (!configuracion.Diccionario.ContainsKey(alias))
                    {
                        if (c.Controls != null && c.Controls.Count > 0) CargarControles(c, configuracion, alias + ".");
                        continue;
                    }

                    // The type order matches the save walk, so each key is read back as the same
                    // kind of value it was written as; 0, false and the empty string are passed as
                    // fallbacks.
                    if (c is Controles.NumericUpDownEx)
                        ((Controles.NumericUpDownEx)c).Value = configuracion.GetInt(alias, 0);
                    else if (c is CheckBox)
                        ((CheckBox)c).Checked = configuracion.GetBool(alias, false);
                    else if (c is ComboBox)
                        ((ComboBox)c).SelectedIndex = configuracion.GetInt(alias, 0);
                    else if (c is RadioButton)
                        ((RadioButton)c).Checked = configuracion.GetBool(alias, false);
                    else if (c is TextBox)
                        ((TextBox)c).Text = configuracion.GetString(alias, string.Empty);
                    else if (c is XPTextBox)
                        ((XPTextBox)c).Text = configuracion.GetString(alias, string.Empty);
                    else if (c.Controls != null && c.Controls.Count > 0)
                        CargarControles(c, configuracion, alias + ".");
                }
                catch { }
            }
            #endregion
        }
    }
}
