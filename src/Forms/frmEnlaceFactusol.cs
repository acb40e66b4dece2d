/*
 * Dialog that gathers quote data (series, quote number, client code, point value, VAT and output
 * folder) and, on accept, hands it to ExcelFactusol to write the export files. The constructor
 * exports the current scene to the XML file at Config.PathXmlScene and loads it into an
 * InsituUtils.Scene. On Load, the stored values come from Config, while VAT and point value are
 * worked out from that scene. Closing always goes through validation, and _DlgResult decides
 * whether GuardarCambios runs. Quote number, client code and the chosen folder are written back to
 * Config as the user edits them.
 */
using System;
using System.Windows.Forms;
using KD.SDK;
using InsituUtils;
using fctsl.Classes;
using fctsl.Utils;

namespace fctsl.Forms
{
    public partial class frmEnlaceFactusol : Form
    {
        #region variable miembro

        private Appli _Appli;
        private InsituUtils.Scene _SceneIU;
        /// <summary>
        /// Which button closed the form; it starts as Cancel, so closing any other way counts as
        /// cancelling.
        /// </summary>
        private DialogResult _DlgResult;

        #endregion

        #region constructor

        public frmEnlaceFactusol(Appli appli)
        {
            this.InitializeComponent();
            _DlgResult = DialogResult.Cancel;
            _Appli = appli;
            // Fichero XML
            appli.Scene.FileExportXML(Config.PathXmlScene, true);
            // Must come after the export above, because this object reads the file that the export
            // has just written.
            _SceneIU = new InsituUtils.Scene(0, Config.PathXmlScene);
        }

        #endregion

        #region manejadores de eventos

        private void frmEnlaceFactusol_Load(object sender, EventArgs e)
        {
            this.CargarConfiguracion();
        }

        private void bAceptar_Click(object sender, System.EventArgs e)
        {
            _DlgResult = DialogResult.OK;
            Close();
        }

        private void bCancelar_Click(object sender, System.EventArgs e)
        {
            _DlgResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        #region métodos privados

        private void CargarConfiguracion()
        {
            tbCodigoCliente.Text = Config.CodigoCliente;
            tbNumeroPresupuesto.Text = Config.NumeroPresupuesto; 
            // The list is bound before Text is assigned, so the saved series can match an entry
            // that is already in the list.
            cbSeries.DataSource = Config.Series;
            cbSeries.Text = Config.Serie;
            tbRutaFactusol.Text = Config.RutaFactusol;

            this.CargarDatosEscena();
        }

        void CargarDatosEscena()
        {
            tbIva.Text = _SceneIU.Iva.ToString();
            tbValorPunto.Text = this.CalcularValorPunto().ToString();
        }
        /// <summary>
        /// Divides the first article's price without VAT by its points and rounds to four decimals,
        /// e.g. 250 / 3 gives 83.3333. With no articles, zero points, or a non-positive or NaN
        /// result, it returns 1.
        /// </summary>
        double CalcularValorPunto()
        {
            double result = 1;
            InsituUtils.Item item = _SceneIU.Articulos.Count > 0 ? _SceneIU.Articulos[0] : null;
            if (item != null && item.Puntos > 0)
            {
                result = (item.PrecioVentaSinIva / item.Puntos);
                result = Math.Round(result, 4);
            }
            return !(result > 0) ? 1 : result;
        }

        /// <summary>
        /// On accept with valid data the files are generated; if generation throws, the result goes
        /// back to Cancel and the exception propagates. Invalid data shows every collected message
        /// in one error box.
        /// </summary>
        private void frmEnlaceFactusol_FormClosing(object sender, FormClosingEventArgs e)
        {
            string mensajeError = "";
            if (this.Valida(ref mensajeError))
            {
                if (_DlgResult == DialogResult.Cancel)
                {
                    if (CambiosSinGuardar() && MessageBox.Show("Va a salir sin generar el enlace. ¿Está seguro?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    {
                        _DlgResult = DialogResult.Cancel;
                        e.Cancel = true;
                    }
                }
                else
                {
                    try
                    {
                        GuardarCambios();
                    }
                    catch
                    {
                        _DlgResult = DialogResult.Cancel;
                        throw;
                    }
                }
            }
            else
            {
                _DlgResult = DialogResult.Cancel;
                MessageBox.Show("Datos no válidos:" + Environment.NewLine + mensajeError, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each empty field adds its own message, and all messages are concatenated; the result is
        /// valid only when none were added. The numeric checks use double.TryParse with the current
        /// culture and skip empty text, so an empty field reports only as missing.
        /// </summary>
        private bool Valida(ref string mensajeError)
        {
            mensajeError = "";

            if (string.IsNullOrEmpty(tbNumeroPresupuesto.Text))
            {
                mensajeError += "   - Falta número de presupuesto.";
            }
            if (string.IsNullOrEmpty(tbCodigoCliente.Text))
            {
                mensajeError += "   - Falta código de cliente.";
            }
            if (string.IsNullOrEmpty(tbValorPunto.Text))
            {
                mensajeError += "   - Falta valor del punto."; 
            }
            if (string.IsNullOrEmpty(tbIva.Text))
            {
                mensajeError += "   - Falta IVA.";
            }
            if (string.IsNullOrEmpty(tbRutaFactusol.Text))
            {
                mensajeError += "   - Falta la carpeta de generación de archivos.";
            }
            
            double value;
            if (!string.IsNullOrEmpty(tbValorPunto.Text) && !double.TryParse(tbValorPunto.Text, out value))
            {
                mensajeError += "   - Valor para el punto no válido.";
            }
            if (!string.IsNullOrEmpty(tbIva.Text) && !double.TryParse(tbIva.Text, out value))
            {
                mensajeError += "   - Valor para el IVA no válido.";
            }

            return string.IsNullOrEmpty(mensajeError);
        }

        void GuardarCambios()
        {
            // The NIF is read from a scene keyword into _SceneIU before ExcelFactusol is built,
            // because that object receives _SceneIU.
            _SceneIU.Cliente.Nif = _Appli.Scene.SceneGetKeywordInfo("@Base.@Base.ClientNoIntraCommunautaire()");
            // The series, client code and quote number are taken from the controls as typed; their
            // ranges shown in the notes are not checked here.
            ExcelFactusol excelFactusol = new ExcelFactusol(cbSeries.Text, tbCodigoCliente.Text, tbNumeroPresupuesto.Text, _SceneIU, _Appli.Scene);
            excelFactusol.GuardarFicheros();
        }

        private bool CambiosSinGuardar()
        {
            return false;
        }

        #endregion

        #region manejadores de eventos del mouse

        private void bExaminar_Click(object sender, EventArgs e)
        {
            string ruta = tbRutaFactusol.Text; 
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            if (!string.IsNullOrEmpty(ruta))
            {
                folderBrowserDialog.SelectedPath = ruta;
            }
            string carpeta = ruta;
            // If the folder dialog is cancelled, the previous path is kept, and that path is still
            // written back to Config unless it is empty.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                carpeta = folderBrowserDialog.SelectedPath;
            }
            tbRutaFactusol.Text = carpeta;
            if (!string.IsNullOrEmpty(carpeta))
            {
                Config.RutaFactusol = carpeta;
            }
        }

        /// <summary>
        /// Only non-empty text is stored, so clearing the box leaves the earlier Config value in
        /// place.
        /// </summary>
        private void tbNumeroPresupuesto_Leave(object sender, System.EventArgs e)
        {
            if (!string.IsNullOrEmpty(tbNumeroPresupuesto.Text))
            {
                Config.NumeroPresupuesto = tbNumeroPresupuesto.Text;
            }
        }

        private void tbCodigoCliente_Leave(object sender, System.EventArgs e)
        {
            if (!string.IsNullOrEmpty(tbCodigoCliente.Text))
            {
                Config.CodigoCliente = tbCodigoCliente.Text;
            }
        }

        #endregion
    }
}
