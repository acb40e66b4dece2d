/*
 * Writes the first table of a DataSet to a new single-sheet .xls file at the path given to the
 * constructor, one sheet row per table row.
 */
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace fctsl.Classes
{
    public class ExcelHelper
    {

        private string _FileName;
        public ExcelHelper(string fileName)
        {
            _FileName = fileName;
        }

        public void GuardarFichero(DataSet ds)
        {
            WriteData(ds);
        }
        private void WriteData(DataSet ds)
        {
            HSSFWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Hoja1");
            // FileMode.Create replaces any file already at this path.
            using (FileStream fsNew = new FileStream(_FileName, FileMode.Create))
            {
                DataTable dt = ds.Tables[0];
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    IRow rowNew = sheet.CreateRow(j);
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        // Every value is written as text through ToString, so numbers become
                        // string cells, and no header row is written.
                        rowNew.CreateCell(i).SetCellValue(dt.Rows[j][i].ToString());
                    }

                }
                workbook.Write(fsNew);
            }
        }

    }
}
