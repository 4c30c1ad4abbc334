using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace OgamePlayer
{
    /// <summary>
    /// Archivo XML de configuracion: guarda claves y valores y los lee con su tipo.
    /// </summary>
    public class XmlConfig
    {
        private readonly string archivo;

        /// <summary>
        /// Claves y valores, estos como texto
        /// </summary>
        public Dictionary<string, string> Diccionario { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Abre la configuracion y lee el archivo si existe
        /// </summary>
        /// <param name="archivo">Ruta del archivo XML</param>
        public XmlConfig(string archivo)
        {
            this.archivo = archivo;
            if (File.Exists(archivo))
                foreach (XElement propiedad in XDocument.Load(archivo).Root.Elements("propiedad"))
                    Diccionario[(string)propiedad.Attribute("clave")] = propiedad.Value;
        }

        #region Escritura
        /// <summary>
        /// Asigna un valor a la clave, escrito como lo lee su tipo
        /// </summary>
        public void SetProperty(string clave, object valor)
        {
            Diccionario[clave] = TypeDescriptor.GetConverter(valor.GetType()).ConvertToInvariantString(valor);
        }

        /// <summary>
        /// Escribe todas las claves y valores en el archivo
        /// </summary>
        public void Save()
        {
            new XElement("configuracion", Diccionario.Select(p => new XElement("propiedad", new XAttribute("clave", p.Key), p.Value))).Save(archivo);
        }
        #endregion

        #region Lectura
        /// <summary>
        /// Indica si la clave tiene valor
        /// </summary>
        public bool ContainsKey(string clave)
        {
            return Diccionario.ContainsKey(clave);
        }

        /// <summary>
        /// Lee un punto (posicion de una ventana)
        /// </summary>
        public Point GetPoint(string clave)
        {
            return (Point)Leer(clave, typeof(Point), Point.Empty);
        }

        /// <summary>
        /// Lee un tamaño
        /// </summary>
        public Size GetSize(string clave)
        {
            return (Size)Leer(clave, typeof(Size), Size.Empty);
        }

        /// <summary>
        /// Lee un valor del tipo enumerado del defecto
        /// </summary>
        public object GetEnum(string clave, Enum defecto)
        {
            return Leer(clave, defecto.GetType(), defecto);
        }

        /// <summary>
        /// Lee un entero
        /// </summary>
        public int GetInt(string clave, int defecto)
        {
            return (int)Leer(clave, typeof(int), defecto);
        }

        /// <summary>
        /// Lee un valor verdadero o falso
        /// </summary>
        public bool GetBool(string clave, bool defecto)
        {
            return (bool)Leer(clave, typeof(bool), defecto);
        }

        /// <summary>
        /// Lee un texto
        /// </summary>
        public string GetString(string clave, string defecto)
        {
            return (string)Leer(clave, typeof(string), defecto);
        }

        /// <summary>
        /// Lee el valor de la clave como el tipo dado; si falta o no se puede leer, da el defecto
        /// </summary>
        private object Leer(string clave, Type tipo, object defecto)
        {
            string valor;
            if (!Diccionario.TryGetValue(clave, out valor)) return defecto;
            try
            {
                return TypeDescriptor.GetConverter(tipo).ConvertFromInvariantString(valor) ?? defecto;
            }
            catch
            {
                return defecto;
            }
        }
        #endregion
    }
}
