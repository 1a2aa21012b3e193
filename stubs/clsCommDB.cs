// Stand-in for the maker's common DB library clsCommDB, which can't be had. The database is the
// DataSet read from DB.xml and saved back to it; every value is kept as text.
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace clsCommDB
{
    public class mclsCommDB
    {
        public DataSet mdsDB = new DataSet("DB");
        private readonly string mstrDBFile;

        public string mstrMsg_1 = "";
        public string mstrCSV_Write_Title = "";
        public string mstrCSV_Write_Path = "";
        public string mstrCSV_Write_Name = "";
        public string mstrCSV_Write_Filter = "";
        public string mstrCSV_Write_Filter_Chk = "";
        public string mstrCSV_Write_File_Name = "";
        public int mintCSV_Write_Status;

        public mclsCommDB(string strDBFile)
        {
            mstrDBFile = strDBFile;
            mdsDB.ReadXml(strDBFile);
        }

        public void subDB_Save()
        {
            mdsDB.WriteXml(mstrDBFile);
        }

        // The first row of the table whose columns hold the values: name, value, name, value...
        public DataRow FncFind(string strTable, params object[] objKeys)
        {
            if (!mdsDB.Tables.Contains(strTable))
            {
                return null;
            }
            foreach (DataRow dr in mdsDB.Tables[strTable].Rows)
            {
                bool blnHit = true;
                for (int i = 0; i < objKeys.Length; i += 2)
                {
                    blnHit &= Convert.ToString(dr[(string)objKeys[i]]) == Convert.ToString(objKeys[i + 1], CultureInfo.InvariantCulture);
                }
                if (blnHit)
                {
                    return dr;
                }
            }
            return null;
        }

        public decimal FncDec(DataRow dr, string strColumn)
        {
            return decimal.Parse(Convert.ToString(dr[strColumn]), CultureInfo.InvariantCulture);
        }

        // Message intFrom of table MSG into mstrMsg_1.
        public bool FncGET_MSG(int intFrom, int intTo)
        {
            DataRow dr = FncFind("MSG", "NO", intFrom);
            mstrMsg_1 = dr == null ? "" : Convert.ToString(dr["MSG1"]);
            return dr != null;
        }

        // Asks for an output file name. Status 0 chosen, 1 cancelled, 2 wrong extension, 3 error.
        public void pfcCSV_Write_Main()
        {
            mstrCSV_Write_File_Name = "";
            try
            {
                using (var dlg = new SaveFileDialog())
                {
                    dlg.Title = mstrCSV_Write_Title;
                    dlg.InitialDirectory = mstrCSV_Write_Path;
                    dlg.FileName = mstrCSV_Write_Name;
                    dlg.Filter = mstrCSV_Write_Filter;
                    if (dlg.ShowDialog() != DialogResult.OK)
                    {
                        mintCSV_Write_Status = 1;
                        return;
                    }
                    mstrCSV_Write_File_Name = dlg.FileName;
                    mintCSV_Write_Status = string.Equals(Path.GetExtension(dlg.FileName), mstrCSV_Write_Filter_Chk, StringComparison.OrdinalIgnoreCase) ? 0 : 2;
                }
            }
            catch (Exception)
            {
                mintCSV_Write_Status = 3;
            }
        }
    }
}
