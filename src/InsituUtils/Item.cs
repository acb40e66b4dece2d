/*
 * Plain data holders that Scene fills from the design XML: Item for an article, whose SubItems
 * form a tree of nested articles, plus Supplier, Heading, Customer and Finish. Each property only
 * reads or writes its backing field, with no checks, so any value, null included, is accepted.
 */
using System.Collections.Generic;

namespace InsituUtils
{
    /// <summary>
    /// An article of the design, or a quote line built by the export.
    /// </summary>
    public class Item
    {
        private string _Referencia;
        private string _Descripcion;
        private string _SupplierCode;
        /// <summary>
        /// Cantidad, PrecioVentaSinIva and Puntos are doubles. When Scene reads an article that
        /// lacks one of these attributes, the value is 0.
        /// </summary>
        private double _Cantidad;
        private double _PrecioVentaSinIva;
        private double _Puntos;
        /// <summary>
        /// Starts as an empty list, so a new Item can take sub-articles without a null check. The
        /// setter replaces the whole list, as Scene does with the articles read under each Articulo
        /// element.
        /// </summary>
        private List<Item> _SubItems = new List<Item>();

        public string Referencia
        {
            get { return _Referencia; }
            set { _Referencia = value; }
        }
        public string Descripcion
        {
            get { return _Descripcion; }
            set { _Descripcion = value; }
        }
        public string SupplierCode
        {
            get { return _SupplierCode; }
            set { _SupplierCode = value; }
        }
        public double Cantidad
        {
            get { return _Cantidad; }
            set { _Cantidad = value; }
        }
        public double PrecioVentaSinIva
        {
            get { return _PrecioVentaSinIva; }
            set { _PrecioVentaSinIva = value; }
        }
        public double Puntos
        {
            get { return _Puntos; }
            set { _Puntos = value; }
        }
        public List<Item> SubItems
        {
            get { return _SubItems; }
            set { _SubItems = value; }
        }
    }

    public class Supplier
    {
        private string _Identificador;

        public string Identificador
        {
            get { return _Identificador; }
            set { _Identificador = value; }
        }
    }

    public class Heading
    {
        private string _NombreModelo;

        public string NombreModelo
        {
            get { return _NombreModelo; }
            set { _NombreModelo = value; }
        }
    }

    public class Customer
    {
        private string _Nombre;
        /// <summary>
        /// Scene's constructor sets only Nombre, so Nif stays null until other code assigns it.
        /// </summary>
        private string _Nif;

        public string Nombre
        {
            get { return _Nombre; }
            set { _Nombre = value; }
        }
        public string Nif
        {
            get { return _Nif; }
            set { _Nif = value; }
        }
    }

    /// <summary>
    /// A finish of the design (front, carcass or handle): its title and the chosen name.
    /// </summary>
    public class Finish
    {
        private string _Titulo;
        private string _Nombre;

        public string Titulo
        {
            get { return _Titulo; }
            set { _Titulo = value; }
        }
        public string Nombre
        {
            get { return _Nombre; }
            set { _Nombre = value; }
        }
    }
}
