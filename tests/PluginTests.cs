using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using KD.SDK;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;
using fctsl.Forms;
using fctsl.Utils;

// The dialogs share one message loop and Config is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace fctsl.Tests
{
    public class PluginTests : IDisposable
    {
        /// <summary>
        /// The expected output in AceptarWritesTheThreeFiles leaves out TAP, priced 0, and ENC,
        /// whose supplier P99 is not among the Proveedor elements. Numbers use a decimal point,
        /// which Scene parses with the invariant culture.
        /// </summary>
        const string Diseno = @"<Scene ID='4' Nombre='Cocina Martinez' Iva='21'>
  <Keyword Name='@Base.@Base.ClientNoIntraCommunautaire()'>B12345678</Keyword>
  <Heading NombreModelo='Nova' />
  <Cliente Nombre='Ana Martinez' />
  <Frente Titulo='Frente' Nombre='Roble' />
  <Casco Titulo='Casco' Nombre='Blanco' />
  <Tirador Titulo='Tirador' Nombre='Inox' />
  <Proveedor Identificador='P01' />
  <Articulo Referencia='B60' Cantidad='2' PrecioVentaSinIva='120.5' Puntos='241' SupplierCode='P01'>
    <Articulo Referencia='BIS' Cantidad='4' PrecioVentaSinIva='3.25' SupplierCode='P01' />
    <Articulo Referencia='TAP' Cantidad='1' PrecioVentaSinIva='0' SupplierCode='P01' />
  </Articulo>
  <Articulo Referencia='ENC' Cantidad='1' PrecioVentaSinIva='300' SupplierCode='P99' />
  <Articulo Referencia='A80' Cantidad='1' PrecioVentaSinIva='210' Puntos='420' SupplierCode='P01' />
</Scene>";

        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets a fresh folder named by a
        /// new GUID. Dispose removes it.
        /// </summary>
        readonly string _Carpeta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        readonly string _Ruta;

        public PluginTests()
        {
            Directory.CreateDirectory(_Carpeta);
            _Ruta = Path.Combine(_Carpeta, "factusol");
            // RutaFactusol is set after LeerConfig, so the test folder is the value in force when
            // the dialog writes.
            Config.LeerConfig();
            Config.RutaFactusol = _Ruta;
            // The stub Scene reloads the file named by KD_SCENE on every access, so rewriting it
            // changes the design seen by the next dialog.
            EscribirDiseno(Diseno);
        }

        public void Dispose()
        {
            Directory.Delete(_Carpeta, true);
        }

        [Fact]
        public void StartRegistersTheEntryThatCallsMainProcess()
        {
            // Appli.MenuEntries is static and shared by every test, so Last() takes the entry this
            // call just added.
            new Plugin().OnAppStartAfter(0);

            MenuEntry entrada = Appli.MenuEntries.Last();
            Assembly plugin = typeof(Plugin).Assembly;
            Assert.Equal("Enlace a factusol", entrada.Text);
            // The host loads DllName from its own folder, so it must be the plug-in's file name.
            Assert.Equal(entrada.DllName, Path.GetFileName(plugin.Location));
            Type clase = plugin.GetTypes().Single(t => t.Name == entrada.ClassName);
            // The host invokes the method with one argument, 0, so it needs a single int
            // parameter.
            Assert.NotNull(clase.GetMethod(entrada.MethodName, new[] { typeof(int) }));
        }

        [Fact]
        public void AceptarWritesTheThreeFiles()
        {
            // Under a comma-decimal culture the design's numbers must still be read with a point.
            CultureInfo cultura = Thread.CurrentThread.CurrentCulture;
            // es-ES writes decimals with a comma. The expected "120,5" and "97,44" show that
            // output follows the current culture while the design is still read with a point.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES");
            List<string> mensajes;
            try
            {
                mensajes = Mostrar(frm =>
                {
                    Campo<TextBox>(frm, "tbNumeroPresupuesto").Text = "77";
                    Campo<TextBox>(frm, "tbCodigoCliente").Text = "430";
                    Campo<Button>(frm, "bAceptar").PerformClick();
                });
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = cultura;
            }

            Assert.Equal(new[] { "Enlace realizado correctamente." }, mensajes);
            // The folder joins the series and the client code: Serie 9 from the settings plus
            // "_430".
            string carpeta = _Ruta + @"\9_430\";

            List<List<string>> lps = Leer(carpeta + "LPS.xls");
            Assert.Equal(new[] { "1 CABECERA", "2 B60", "3 BIS", "4 A80" }, lps.Select(f => f[2] + " " + f[3]));
            // The header's description lists the model, then each finish as title and name, each
            // ending in a line feed.
            Assert.Equal("MODELO: Nova\nFrente: Roble\nCasco: Blanco\nTirador: Inox\n", lps[0][4]);
            // Row 1 is B60: series 9, quote 77, price 120,5 and points 241.
            Assert.Equal(new[] { "9", "77", "120,5", "241" }, new[] { lps[1][0], lps[1][1], lps[1][9], lps[1][10] });

            // PRE.xls has one row. With a base of 464 and IVA 21, 464 × 0.21 = 97.44 and 464 +
            // 97.44 = 561.44 give the values checked below.
            List<string> pre = Leer(carpeta + "PRE.xls").Single();
            Assert.Equal(new[] { "77", "Cocina Martinez", "430" }, new[] { pre[1], pre[2], pre[6] });
            // The header adds up the lines of LPS.xls: 2 x 120.5 + 4 x 3.25 + 210, without ENC.
            Assert.Equal(new[] { "464", "21", "97,44", "561,44" }, new[] { pre[17], pre[47], pre[50], pre[61] });

            // The NIF comes from the Keyword element of Diseno, since the Cliente element has no
            // Nif attribute.
            Assert.Equal(new[] { "430", "Ana Martinez", "B12345678", "5" }, Leer(carpeta + "CLIENTES.XLS").Single());
        }

        [Fact]
        public void AceptarWithInvalidEntriesWritesNothing()
        {
            List<string> mensajes = Mostrar(frm =>
            {
                Campo<TextBox>(frm, "tbCodigoCliente").Text = "";
                Campo<Button>(frm, "bAceptar").PerformClick();
            });

            Assert.Equal(new[] { "Datos no válidos:" + Environment.NewLine + "   - Falta código de cliente." }, mensajes);
            // With an empty code the output folder would be "9_", so its absence shows nothing was
            // written.
            Assert.False(Directory.Exists(_Ruta + @"\9_"));
        }

        [Fact]
        public void AFailedWriteShowsTheError()
        {
            // A directory named LPS.xls blocks writing that file, which forces the error path.
            Directory.CreateDirectory(_Ruta + @"\9_430\LPS.xls");

            List<string> mensajes = Mostrar(frm =>
            {
                Campo<TextBox>(frm, "tbCodigoCliente").Text = "430";
                Campo<Button>(frm, "bAceptar").PerformClick();
            });

            // Assert.Single also checks that exactly one message box appeared.
            Assert.StartsWith("Error al realizar el enlace.", Assert.Single(mensajes));
        }

        [Fact]
        public void SettingsAreWrittenOnFirstReadAndKeptFromTheDialog()
        {
            string fichero = Config.PathPlugin + "Config.cfg";
            // Deleting the file makes LeerConfig write the default settings, checked line by line
            // below.
            File.Delete(fichero);
            Config.LeerConfig();
            Assert.Equal(new[] { "Series=1,2,3,4,5,6,7,8,9", "Serie=9", "NumeroPresupuesto=9999", "CodigoCliente=9999", @"RutaFactusol=C:\KD_FACTUSOL" },
                File.ReadAllLines(fichero));

            string otraRuta = Path.Combine(_Carpeta, "otra");
            string rutaTrasExaminar = null;
            Mostrar(frm =>
            {
                foreach (string campo in new[] { "tbNumeroPresupuesto", "tbCodigoCliente" })
                {
                    TextBox caja = Campo<TextBox>(frm, campo);
                    caja.Text = "123";
                    // Salir raises Leave. After 123 and then an empty box, the file keeps 123, so
                    // leaving an empty box does not store it.
                    Salir(caja);
                    caja.Text = "";
                    Salir(caja);
                }
                // An empty box, then a typed folder, with the folder dialog cancelled each time.
                foreach (string ruta in new[] { "", otraRuta })
                {
                    // Both times the folder dialog is cancelled. The box keeps the typed path, and
                    // the folder exists afterwards.
                    Campo<TextBox>(frm, "tbRutaFactusol").Text = ruta;
                    Campo<Button>(frm, "bExaminar").PerformClick();
                }
                rutaTrasExaminar = Campo<TextBox>(frm, "tbRutaFactusol").Text;
            });

            Assert.Equal(otraRuta, rutaTrasExaminar);
            Assert.True(Directory.Exists(otraRuta));
            // Skip(2) passes over the Series and Serie lines, which this test does not change.
            Assert.Equal(new[] { "NumeroPresupuesto=123", "CodigoCliente=123", "RutaFactusol=" + otraRuta },
                File.ReadAllLines(fichero).Skip(2));
        }

        [Fact]
        public void LoadShowsTheIvaAndPointValueOfTheDesign()
        {
            string[] campos = null;
            Action<frmEnlaceFactusol> leer = frm => campos = new[] { Campo<TextBox>(frm, "tbIva").Text, Campo<TextBox>(frm, "tbValorPunto").Text };

            Mostrar(leer);
            // 0.5 is formatted with ToString so the expected text follows the current culture, as
            // the box does.
            Assert.Equal(new[] { "21", 0.5.ToString() }, campos);

            // One variant drops Puntos from B60, the other renames every Articulo so the design
            // has no articles. Both show a point value of 1.
            foreach (string diseno in new[] { Diseno.Replace("Puntos='241'", ""), Diseno.Replace("Articulo", "Otro") })
            {
                campos = null;
                EscribirDiseno(diseno);
                Mostrar(leer);
                Assert.Equal("1", campos[1]);
            }
        }

        void EscribirDiseno(string xml)
        {
            string fichero = Path.Combine(_Carpeta, "escena.xml");
            File.WriteAllText(fichero, xml);
            Environment.SetEnvironmentVariable("KD_SCENE", fichero);
        }

        /// <summary>
        /// Opens the dialog as MainProcess does and runs the action once it is shown; the dialog is
        /// closed after it if still open. Each message box or folder dialog opened meanwhile is
        /// closed, and the text of each message box returned.
        /// </summary>
        static List<string> Mostrar(Action<frmEnlaceFactusol> accion)
        {
            List<string> mensajes = new List<string>();
            // A new Appli gives a stub Scene that reads the design currently named by KD_SCENE.
            frmEnlaceFactusol frm = new frmEnlaceFactusol(new Appli());
            // Windows Forms timers tick on the thread running ShowDialog's message loop, so both
            // handlers can touch the dialog directly.
            System.Windows.Forms.Timer actuar = new System.Windows.Forms.Timer { Interval = 50 };
            System.Windows.Forms.Timer cerrar = new System.Windows.Forms.Timer { Interval = 50 };
            actuar.Tick += (s, e) =>
            {
                // Stopping first makes the action run only once, even if it opens a modal box that
                // keeps pumping ticks.
                actuar.Stop();
                accion(frm);
                // The action may already have closed the dialog, for example after a successful
                // export.
                if (frm.Visible)
                    frm.Close();
            };
            cerrar.Tick += (s, e) =>
            {
                // Any other form on top is a message box or a folder dialog opened by the action.
                Form ultimo = Application.OpenForms.Cast<Form>().LastOrDefault();
                if (ultimo != null && ultimo != frm)
                {
                    // Mono's message box keeps its text in this field.
                    FieldInfo texto = ultimo.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    // Only message boxes have this field, so folder dialogs are closed without
                    // adding a message.
                    if (texto != null)
                        mensajes.Add((string)texto.GetValue(ultimo));
                    ultimo.Close();
                }
            };
            actuar.Start();
            cerrar.Start();
            // ShowDialog blocks while pumping messages, so the timers fire. It returns once the
            // dialog is closed.
            frm.ShowDialog();
            actuar.Dispose();
            cerrar.Dispose();
            return mensajes;
        }

        static T Campo<T>(Form frm, string nombre) where T : Control
        {
            // The search covers nested controls. Single throws if the name is missing or repeated.
            return (T)frm.Controls.Find(nombre, true).Single();
        }

        static void Salir(Control campo)
        {
            // OnLeave is protected, so it is called by reflection to raise Leave as a focus change
            // would.
            typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(campo, new object[] { EventArgs.Empty });
        }

        static List<List<string>> Leer(string fichero)
        {
            using (FileStream fs = File.OpenRead(fichero))
            {
                ISheet hoja = new HSSFWorkbook(fs).GetSheetAt(0);
                // LastRowNum is zero-based, hence the +1. Each cell is read with StringCellValue,
                // so the checks compare the text written, such as "120,5".
                return Enumerable.Range(0, hoja.LastRowNum + 1)
                    .Select(i => hoja.GetRow(i).Cells.Select(c => c.StringCellValue).ToList()).ToList();
            }
        }
    }
}
