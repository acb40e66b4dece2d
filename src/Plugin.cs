using KD.SDK;

using fctsl.Utils;

namespace fctsl
{
    /// <summary>
    /// Contiene los métodos de inicio del plugin
    /// </summary>
    public class Plugin
    {
        /// <summary>
        /// Created once per plugin instance; the Scene and Catalog properties below read through
        /// it, so they reflect the same application object the dialog receives.
        /// </summary>
        private Appli _appli;

        /// <summary>
        /// Contiene los métodos de inicio del plugin
        /// </summary>
        public Plugin()
        {
            _appli = new Appli();
        }

        /// <summary>
        /// Contiene el acceso al objeto Appli
        /// </summary>
        public Appli CurrentAppli
        {
            get
            {
                return _appli;
            }
        }

        /// <summary>
        /// Contiene el acceso al objeto Scene
        /// </summary>
        public Scene CurrentScene
        {
            get
            {
                return _appli.Scene;
            }
        }

        /// <summary>
        /// Contiene el acceso al objeto Catalog
        /// </summary>
        public Catalog CurrentCatalog
        {
            get
            {
                return _appli.Catalog;
            }
        }

        /// <summary>
        /// Procedimientos a ejecutar en el arranque de la aplicación
        /// </summary>
        /// <param name="iCallParamsBlock"></param>
        /// <returns></returns>
        public bool OnAppStartAfter(int iCallParamsBlock)
        {
            // Registers the menu entry that makes the host call back into MainProcess of the
            // Plugin class in fctsl.dll, so these names must match this assembly, type and method.
            CurrentAppli.InsertMenuItem("Enlace a factusol", AppliEnum.ControlKey.NONE, AppliEnum.VirtualKeyCode.NONE, "", 0, 19, "fctsl.dll", "Plugin", "MainProcess");


            return true;
        }

        /// <summary>
        /// Punto de entrada del plugin
        /// </summary>
        /// <param name="iCallParamsBlock"></param>
        /// <returns></returns>
        public bool MainProcess(int iCallParamsBlock)
        {
            // The dialog gets the same Appli instance, so it works on the design currently open in
            // the host.
            fctsl.Forms.frmEnlaceFactusol frm = new Forms.frmEnlaceFactusol(_appli);

            // Modal, so the host stays blocked until the export dialog closes.
            frm.ShowDialog();
            frm.Dispose();


            return true;
        }
    }
}
