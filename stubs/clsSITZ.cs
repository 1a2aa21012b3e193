// Stand-in for the maker's purchase-slip library clsSITZ, which can't be had. A slip is one row of
// table SITZT (key and totals) and a row of table SITZM per line, in the DB.xml DataSet.
using System;
using System.Data;
using System.Globalization;

namespace clsSITZ
{
    public class ClsSITZ
    {
        public struct Data_M
        {
            public int intLine;
            public long lngTANTO;
            public int intMAKER;
            public int intBUMON;
            public long lngJAN;
            public int intTOKUBAI;
            public int intHAHOU;
            public int intITAK;
            public int intTAXKUBN;
            public decimal decKOSU;
            public decimal decDKIN;
            public decimal decDKINS;
            public decimal decDKINN;
            public decimal decUKIN;
            public decimal decUKINS;
            public decimal decUKINN;
            public decimal decDKEI;
            public decimal decDKEIS;
            public decimal decDKEIN;
            public decimal decUKEI;
            public decimal decUKEIS;
            public decimal decUKEIN;
            public int intZKOSIN;
            public string strHINBAN;
            public int intCOLONO;
            public int intSIZENO;
            public int intKISETU;
            public string strCOLONAME;
            public string strSIZENAME;
            public int intERR;
        }

        public struct Data_T
        {
            public int intGYO;
            public long lngTANTO;
            public decimal decTKOSU;
            public decimal decTDKEI;
            public decimal decTDKEIS;
            public decimal decTDKEIN;
            public decimal decTUKEI;
            public decimal decTUKEIS;
            public decimal decTUKEIN;
            public decimal decSZEI_TAISYO_D;
            public decimal decSZEI_TAISYO_U;
            public decimal decUZEI_TAISYO_D;
            public decimal decUZEI_TAISYO_U;
            public decimal decHZEI_TAISYO_D;
            public decimal decHZEI_TAISYO_U;
            public decimal decNEBIKI;
            public decimal decSORYO;
            public decimal decTAXKIN;
            public int intITAK;
            public decimal decSKEI;
            public long lngTEGATA;
            public int intTEDATE;
            public decimal decTESURYO;
            public long lngZAN;
            public string strMEMO;
            public int intDENPR;
        }

        public struct Data_KEY
        {
            public int intKAISYA;
            public int intS_DATE;
            public int intTENPO;
            public int intKUBN;
            public int intSIIRE;
            public int intSEQ;
            public int intDDATE;
            public int intDENP;
            public int intCYOUAI;
        }

        public Data_M[] mudtM;
        public int mintM_udt_Max;
        public Data_T mudtT;
        public Data_KEY mudtKey;
        public int PintInsert_Gyo_Type;
        public bool gblnUseDataTanto;
        public long mlngTANTO;
        private readonly clsCommDB.mclsCommDB mobjDB;

        public ClsSITZ(clsCommDB.mclsCommDB objDB)
        {
            mobjDB = objDB;
        }

        // Adds the slip of mudtKey, mudtT and mudtM[1..mintM_udt_Max]; false when its key is taken.
        public bool FncSITZ_Insert_Syori()
        {
            if (mobjDB.FncFind("SITZT", "intKAISYA", mudtKey.intKAISYA, "intS_DATE", mudtKey.intS_DATE, "intTENPO", mudtKey.intTENPO,
                    "intKUBN", mudtKey.intKUBN, "intSIIRE", mudtKey.intSIIRE, "intDENP", mudtKey.intDENP) != null)
            {
                return false;
            }
            mudtT.lngTANTO = gblnUseDataTanto ? mlngTANTO : 0L;
            subRow_Add("SITZT", mudtKey, mudtT);
            for (int i = 1; i <= mintM_udt_Max; i++)
            {
                if (PintInsert_Gyo_Type == 1)
                {
                    mudtM[i].intLine = i;
                }
                subRow_Add("SITZM", mudtKey, mudtM[i]);
            }
            mobjDB.subDB_Save();
            return true;
        }

        private void subRow_Add(string strTable, params object[] objData)
        {
            DataTable dt = mobjDB.mdsDB.Tables.Contains(strTable) ? mobjDB.mdsDB.Tables[strTable] : mobjDB.mdsDB.Tables.Add(strTable);
            foreach (object obj in objData)
            {
                foreach (var f in obj.GetType().GetFields())
                {
                    if (!dt.Columns.Contains(f.Name))
                    {
                        dt.Columns.Add(f.Name);
                    }
                }
            }
            DataRow dr = dt.NewRow();
            foreach (object obj in objData)
            {
                foreach (var f in obj.GetType().GetFields())
                {
                    dr[f.Name] = Convert.ToString(f.GetValue(obj), CultureInfo.InvariantCulture);
                }
            }
            dt.Rows.Add(dr);
        }
    }
}
