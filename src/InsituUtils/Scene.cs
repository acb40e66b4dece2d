using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace InsituUtils
{
    /// <summary>
    /// The design as the host exports it to XML: name, IVA, model, customer, finishes, the
    /// suppliers listed in it and its articles.
    /// </summary>
    public class Scene
    {
        private string _Nombre;
        private double _Iva;
        private Heading _Heading;
        private Customer _Cliente;
        private Finish _Frente;
        private Finish _Casco;
        private List<Finish> _Tiradores;
        private List<Supplier> _ProveedoresEnEscena;
        private List<Item> _Articulos;

        public Scene(int idScene, string rutaXml)
        {
            // Read through a file stream: XDocument.Load(string) takes a URI, and off Windows it
            // would turn the backslashes of the plug-in's path into folders.
            XElement escena;
            using (FileStream fichero = File.OpenRead(rutaXml))
            {
                escena = XDocument.Load(fichero).Root;
            }

            _Nombre = Texto(escena, "Nombre");
            _Iva = Numero(escena, "Iva");

            _Heading = new Heading();
            _Heading.NombreModelo = Texto(escena.Element("Heading"), "NombreModelo");

            // The customer is always an object, since the dialog sets its NIF before the export.
            _Cliente = new Customer();
            _Cliente.Nombre = Texto(escena.Element("Cliente"), "Nombre");

            _Frente = LeerAcabado(escena.Element("Frente"));
            _Casco = LeerAcabado(escena.Element("Casco"));
            _Tiradores = escena.Elements("Tirador").Select(LeerAcabado).ToList();

            _ProveedoresEnEscena = new List<Supplier>();
            foreach (XElement proveedor in escena.Elements("Proveedor"))
            {
                Supplier sup = new Supplier();
                sup.Identificador = Texto(proveedor, "Identificador");
                _ProveedoresEnEscena.Add(sup);
            }

            _Articulos = escena.Elements("Articulo").Select(LeerArticulo).ToList();
        }

        public string Nombre
        {
            get { return _Nombre; }
        }
        public double Iva
        {
            get { return _Iva; }
        }
        public Heading Heading
        {
            get { return _Heading; }
        }
        public Customer Cliente
        {
            get { return _Cliente; }
        }
        public Finish Frente
        {
            get { return _Frente; }
        }
        public Finish Casco
        {
            get { return _Casco; }
        }
        public List<Finish> Tiradores
        {
            get { return _Tiradores; }
        }
        public List<Supplier> ProveedoresEnEscena
        {
            get { return _ProveedoresEnEscena; }
        }
        public List<Item> Articulos
        {
            get { return _Articulos; }
        }

        private static Finish LeerAcabado(XElement elemento)
        {
            Finish acabado = new Finish();
            acabado.Titulo = Texto(elemento, "Titulo");
            acabado.Nombre = Texto(elemento, "Nombre");
            return acabado;
        }

        /// <summary>
        /// An article, with every article nested inside it as one of its sub-articles.
        /// </summary>
        private static Item LeerArticulo(XElement elemento)
        {
            Item art = new Item();
            art.Referencia = Texto(elemento, "Referencia");
            art.Descripcion = Texto(elemento, "Descripcion");
            art.SupplierCode = Texto(elemento, "SupplierCode");
            art.Cantidad = Numero(elemento, "Cantidad");
            art.PrecioVentaSinIva = Numero(elemento, "PrecioVentaSinIva");
            art.Puntos = Numero(elemento, "Puntos");
            art.SubItems = elemento.Elements("Articulo").Select(LeerArticulo).ToList();
            return art;
        }

        /// <summary>
        /// An attribute's text, empty when the element or the attribute is missing.
        /// </summary>
        private static string Texto(XElement elemento, string atributo)
        {
            return elemento == null ? "" : ((string)elemento.Attribute(atributo) ?? "");
        }

        /// <summary>
        /// Numbers are written with a decimal point whatever the culture; a missing one is 0.
        /// </summary>
        private static double Numero(XElement elemento, string atributo)
        {
            string texto = Texto(elemento, atributo);
            return texto == "" ? 0 : double.Parse(texto, CultureInfo.InvariantCulture);
        }
    }
}
