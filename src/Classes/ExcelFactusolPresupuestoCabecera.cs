using System;
using System.Data;
using NPOI.SS.UserModel;
using System.Collections.Generic;
using System.Linq;
using InsituUtils;

namespace fctsl.Classes
{
    /// <summary>
    /// Writes a quote header as the single row of PRE.xls, which sits in the folder given to the
    /// constructor.
    /// </summary>
    public class ExcelFactusolPresupuestoCabecera : ExcelHelper
    {

        private InsituUtils.Scene _SceneIU;

        public ExcelFactusolPresupuestoCabecera(string rutaFichero, InsituUtils.Scene scene)
            : base(rutaFichero + "\\PRE.xls")
        {
            _SceneIU = scene;
        }


        public void GuardarDatos(string serie, string cliente, string numeroPresupuesto)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            // The sheet always gets 71 columns because the values further down are placed by
            // position, numbered 01 to 71.
            for (int i = 0; i < 71; i++)
                dt.Columns.Add("Column" + i.ToString().PadLeft(2));

            // Net amount before VAT: price times quantity of the lines written to LPS.xls, that is
            // the items whose supplier is listed in the scene, with their sub-items.
            double baseImponible = 0;
            List<InsituUtils.Supplier> proveedores = _SceneIU.ProveedoresEnEscena;
            for (int i = 0; i < _SceneIU.Articulos.Count; i++)
            {
                InsituUtils.Item art = _SceneIU.Articulos[i];
                //si el articulo proviene de un proveedor hay que sumar los subitems
                if (proveedores.Where(x => x.Identificador == art.SupplierCode).Any())
                {
                    baseImponible += art.PrecioVentaSinIva * art.Cantidad;
                    for (int j = 0; j < art.SubItems.Count; j++)
                    {
                        InsituUtils.Item subart = art.SubItems[j];
                        // Sub-items priced at zero or less add nothing. For example, one each of
                        // sub-items priced 5, 0 and -2 adds 5.
                        if (subart.PrecioVentaSinIva > 0)
                            baseImponible += subart.PrecioVentaSinIva * subart.Cantidad;
                    }
                }
            }
            // VAT and total come from the unrounded base, and each figure is rounded on its own
            // afterwards.
            double totalIva = baseImponible * (_SceneIU.Iva / 100);
            double total = baseImponible + totalIva;
            //redondeo
            baseImponible = Math.Round(baseImponible, 2);
            totalIva = Math.Round(totalIva, 2);
            total = Math.Round(total, 2);


            // Values go in by position, so adding or removing an entry shifts every later column.
            dt.Rows.Add(serie, //01 Serie
                        numeroPresupuesto, //02 Numero doc
                        _SceneIU.Nombre, //03 Nombre
                        DateTime.Today.ToString("dd/MM/yyyy"), //04 Fecha
                        "", //05
                        "", //06
                        cliente, //07 Código de cliente
                        "", //08 Campos que no se usan
                        "", //09
                        "", //10
                        "", //11
                        "", //12
                        "", //13
                        "1", //14 Debe ser 1
                        "", //15
                        "", //16
                        "GEN", //17 Forma de pago
                        baseImponible.ToString(), //18 Base imponible
                        "", //19 Campos que no se usan
                        "", //20
                        "", //21
                        "", //22
                        "", //23
                        "", //24
                        "", //25
                        "", //26
                        "", //27
                        "", //28
                        "", //29
                        "", //30
                        "", //31
                        "", //32
                        "", //33
                        "", //34
                        "", //35
                        "", //36
                        "", //37
                        "", //38
                        "", //39
                        "", //40
                        "", //41
                        "", //42
                        "", //43
                        "", //44
                        baseImponible.ToString(), //45 Suma de las bases imponibles
                        "", //46
                        "", //47
                        _SceneIU.Iva.ToString(), //48 Porcentaje de Iva
                        "", //49
                        "", //50
                        totalIva, //51 Total Iva
                        "", //52
                        "", //53
                        "", //54
                        "", //55
                        "", //56
                        "", //57
                        "", //58
                        "", //59
                        "", //60
                        "", //61
                        total.ToString(), //62 Total
                        "", //63
                        "", //64
                        "", //65
                        "", //66
                        "", //67
                        "", //68
                        "", //69
                        "", //70
                        "0"); //71 Comprobado IVA (A 0)
            //los valores que no se escriben es que no se usan y se guardan vacios
            ds.Tables.Add(dt);
            // Only this one table with its one row is written.
            GuardarFichero(ds);
        }


    }
}
