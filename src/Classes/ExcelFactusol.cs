/*
 * Exports the current scene as a Factusol budget by writing three spreadsheet files into one
 * folder per budget. ExcelFactusol builds the folder path from the configured Factusol root plus
 * series and customer, creates the folder, and hands that path and the scene to three writers.
 * GuardarFicheros then runs the writers in order (header, budget lines, customer) and reports the
 * outcome in a message box. ExcelFactusolPresupuesto fills a 71-column table with a header row
 * describing the model, then one row per exported article and priced sub-item, and passes it to
 * the inherited GuardarFichero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Data;
using System.Windows.Forms;

using KD.SDK;

using fctsl.Utils;

namespace fctsl.Classes
{
    public class ExcelFactusol
    {
        //Series
        private string _Serie;
        //Clientes
        private string _Cliente;
        //Numero Presupuesto
        private string _NumeroPresupuesto;

        /// <summary>
        /// Folder name shared by all three files, "&lt;serie&gt;_&lt;cliente&gt;"; e.g. serie "9"
        /// and cliente "9999" give "9_9999".
        /// </summary>
        private string _CarpetaPresupuesto;

        //Fichero LPS.xls
        private ExcelFactusolPresupuesto _Presupuesto;
        //Fichero PRE.xls
        private ExcelFactusolPresupuestoCabecera _PresupuestoCabecera;
        //Fichero CLIENTES.XLS
        private ExcelFactusolCliente _PresupuestoCliente;

        private InsituUtils.Scene _SceneIU;
        /// <summary>
        /// Optional SDK scene, read only for its ID in GuardarFicheros; when null the customer
        /// writer gets 1.
        /// </summary>
        private Scene _SceneKD;

        public ExcelFactusol(string serie, string cliente, string numeroPresupuesto, InsituUtils.Scene scene, Scene sceneKD = null)
        {
            // Reading Config.RutaFactusol loads Config.cfg on first use, so with the default
            // settings the folder becomes e.g. "C:\KD_FACTUSOL\9_9999".
            string rutaFactusol = Config.RutaFactusol;

            _Serie = serie;
            _Cliente = cliente;
            _NumeroPresupuesto = numeroPresupuesto;

            _CarpetaPresupuesto = string.Format("{0}_{1}", _Serie, _Cliente);

            DirectoryInfo folder = new DirectoryInfo(rutaFactusol + @"\" + _CarpetaPresupuesto);

            //Si la carpeta del presupuesto no existe
            //se crea.
            if (!folder.Exists)
            {
                folder.Create();
            }

            _SceneIU = scene;
            _SceneKD = sceneKD;


            // The folder exists by this point, and each writer keeps its own copy of the folder
            // path and scene reference from here on.
            _Presupuesto = new ExcelFactusolPresupuesto(rutaFactusol + @"\" + _CarpetaPresupuesto, _SceneIU);

            _PresupuestoCabecera = new ExcelFactusolPresupuestoCabecera(rutaFactusol + @"\" + _CarpetaPresupuesto, _SceneIU);

            _PresupuestoCliente = new ExcelFactusolCliente(rutaFactusol + @"\" + _CarpetaPresupuesto, _SceneIU);
        }

        /// <summary>
        /// Replacing the scene here does not reach the three writers, which kept the scene passed
        /// to the constructor.
        /// </summary>
        public InsituUtils.Scene SceneIU
        {
            get { return _SceneIU; }
            set { _SceneIU = value; }
        }
        /// <summary>
        /// Changing Serie or Cliente after construction changes the values passed by
        /// GuardarFicheros but not the folder, which was fixed in the constructor.
        /// </summary>
        public string Serie
        {
            get { return _Serie; }
            set { _Serie = value; }
        }
        public string Cliente
        {
            get { return _Cliente; }
            set { _Cliente = value; }
        }

        public void GuardarFicheros()
        {
            bool error = false;

            // The three writers run one after another inside a single try, so an exception from
            // any of them skips the rest, and files already written stay on disk.
            try
            {
                int nLineasPresupuesto = 1;

                int idEscena;

                // The customer writer gets the SDK scene ID plus one; e.g. ID "4" gives 5, while a
                // non-numeric ID keeps the value 1.
                if (_SceneKD != null && int.TryParse(_SceneKD.SceneGetInfo(SceneEnum.SceneInfo.ID), out idEscena))
                {
                    nLineasPresupuesto = idEscena + 1;
                }

                //Guardado de datos en cada excel
                _PresupuestoCabecera.GuardarDatos(_Serie, _Cliente, _NumeroPresupuesto);
                _Presupuesto.GuardarDatos(_Serie, _Cliente, _NumeroPresupuesto);
                _PresupuestoCliente.GuardarDatos(_Cliente, nLineasPresupuesto);
            }
            catch (Exception ex)
            {
                // Any failure shows the stack trace rather than the exception message, and setting
                // error suppresses the success dialog below.
                MessageBox.Show("Error al realizar el enlace." + Environment.NewLine + "Pila de llamadas: " + Environment.NewLine + ex.StackTrace,
                "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                error = true;
            }

            if (!error)
            {
                MessageBox.Show("Enlace realizado correctamente.", "EXITO", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }



    public class ExcelFactusolPresupuesto : ExcelHelper
    {
        private InsituUtils.Scene _SceneIU;

        public ExcelFactusolPresupuesto(string rutaFichero, InsituUtils.Scene scene)
            : base(rutaFichero + @"\LPS.xls") { _SceneIU = scene; }

        public void GuardarDatos(string serie, string cliente, string numeroPresupuesto)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();

            // The import file has 71 columns named "Column 0" to "Column70"; PadLeft(2) pads the
            // single-digit numbers with a space, not a zero.
            for (int i = 0; i < 71; i++)
            {
                dt.Columns.Add("Column" + i.ToString().PadLeft(2));
            }

            // Only articles whose SupplierCode equals the Identificador of some supplier in this
            // list are exported.
            List<InsituUtils.Supplier> pedidosAProveedores = _SceneIU.ProveedoresEnEscena;

            //Si hay elementos los guardamos en el fichero para 
            //realizar el enlace.
            if (pedidosAProveedores.Count > 0)
            {
                // Line numbers run on across header, articles and sub-items; e.g. header 1,
                // article A 2, a priced sub-item of A 3, next exported article 4. Sub-items priced
                // zero or less are skipped and take no number.
                int nLinea = 1;

                // The header row is a synthetic item with price 0 and the model description; its
                // Cantidad is whatever a new Item holds.
                InsituUtils.Item itm = new InsituUtils.Item();
                itm.PrecioVentaSinIva = 0;
                itm.Referencia = "CABECERA";
                itm.Descripcion = ConstruirDescripcion();

                AddRowPedido(dt, serie, numeroPresupuesto, nLinea, itm);

                for (int i = 0; i < _SceneIU.Articulos.Count; i++)
                {
                    InsituUtils.Item art = _SceneIU.Articulos[i];

                    if (pedidosAProveedores.Where(x => x.Identificador == art.SupplierCode).Any())
                    {
                        nLinea++;

                        AddRowPedido(dt, serie, numeroPresupuesto, nLinea, art);

                        for (int j = 0; j < art.SubItems.Count; j++)
                        {
                            InsituUtils.Item subart = art.SubItems[j];

                            if (subart.PrecioVentaSinIva > 0)
                            {
                                nLinea++;

                                AddRowPedido(dt, serie, numeroPresupuesto, nLinea, subart);
                            }
                        }
                    }
                }
            }

            // With no suppliers in the scene the table has its 71 columns but no rows, and the
            // file is still written.
            ds.Tables.Add(dt);

            GuardarFichero(ds);
        }

        /// <summary>
        /// Builds one line each for the model name, Frente and Casco, then one line per Tiradores
        /// entry, every line ending in "\n", e.g. "MODELO: &lt;name&gt;\n&lt;title&gt;:
        /// &lt;name&gt;\n...".
        /// </summary>
        private string ConstruirDescripcion()
        {
            InsituUtils.Heading hdn = _SceneIU.Heading;

            string descripcion = string.Format("MODELO: {0}", hdn.NombreModelo) + "\n";
            descripcion += string.Format("{0}: {1}", _SceneIU.Frente.Titulo, _SceneIU.Frente.Nombre) + "\n";
            descripcion += string.Format("{0}: {1}", _SceneIU.Casco.Titulo, _SceneIU.Casco.Nombre) + "\n";
            for (int i = 0; i < _SceneIU.Tiradores.Count; i++)
            {
                descripcion += string.Format("{0}: {1}", _SceneIU.Tiradores[i].Titulo, _SceneIU.Tiradores[i].Nombre) + "\n";
            }

            return descripcion;
        }

        private void AddRowPedido(DataTable dt, string serie, string numeroPresupuesto, int nLinea, InsituUtils.Item art)
        {
            // The total is computed from the unrounded unit price before rounding; e.g. price
            // 10.456 and quantity 3 give "10.46" and "31.37" (from 31.368), formatted with the
            // current culture's decimal separator.
            string pvp = Math.Round(art.PrecioVentaSinIva, 2).ToString();
            string pvpt = Math.Round(art.PrecioVentaSinIva * art.Cantidad, 2).ToString();

            // These 19 values fill the first 19 of the 71 columns in order and the remaining
            // columns keep their default value; Cantidad goes in as its own type while the other
            // numbers are strings.
            dt.Rows.Add(serie,                                          //Serie
                        numeroPresupuesto,                              //NumeroPresupuesto
                        nLinea.ToString(),                              //NumeroLinea,
                        art.Referencia,                                 //Referencia,
                        art.Descripcion,                                //Descripcion,
                        art.Cantidad,                                   //Cantidad,
                        "", //Prop                                      Prop,
                        "", //Estado                                    Estado,
                        "", //PropDesc                                  PropDesc,
                        pvp,                                            //PrecioVentaSIvaP,
                        pvpt,                                           //PrecioVentaSIvaT,
                        "0", //DescuentoLineaP                          DescuentoLineaP,
                        "", //DescuentoLineaT                           DescuentoLineaT,
                        "", //DescuentoGlobalP                          DescuentoGlobalP,
                        "", //DescuentoGlobalT                          DescuentoGlobalT,
                        "",
                        "", //Impuesto                                  Impuesto,
                        "", //Recargo                                   Recargo
                        "0");  //PorcentajeRetención                      RetencionP


        }
    }
}
