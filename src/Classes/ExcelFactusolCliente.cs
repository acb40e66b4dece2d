using System.Data;

namespace fctsl.Classes
{
    /// <summary>
    /// Writes the customer of the quote as the single row of CLIENTES.XLS, which sits in the folder
    /// given to the constructor.
    /// </summary>
    public class ExcelFactusolCliente : ExcelHelper
    {

        private InsituUtils.Scene _SceneIU;

        public ExcelFactusolCliente(string rutaFichero, InsituUtils.Scene scene)
            : base(rutaFichero + "\\CLIENTES.XLS")
        {
            _SceneIU = scene;
        }


        public void GuardarDatos(string cliente, int nLineasPresupuesto)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            for (int i = 0; i < 4; i++)
                dt.Columns.Add("Column" + i.ToString().PadLeft(2));

            // Values go in by position.
            dt.Rows.Add(cliente, //01 Código de cliente
                        _SceneIU.Cliente.Nombre, //02 Nombre
                        _SceneIU.Cliente.Nif, //03 NIF
                        nLineasPresupuesto.ToString()); //04 Líneas de presupuesto
            ds.Tables.Add(dt);
            GuardarFichero(ds);
        }


    }
}
