// Stand-in for the maker's master library clsMaster, which can't be had: supplier, product and
// department lookups in the DB.xml tables SIIRE, SYOHN and BUMON.
using System;
using System.Data;

namespace clsMaster
{
    public class mclsSiire
    {
        public struct SIIRE
        {
            public int mintKAISYA;
            public int mintCD;
            public int mintSOUGAKU;
        }

        public SIIRE[] mudtSIIRE = new SIIRE[1];
        private readonly clsCommDB.mclsCommDB mobjDB;

        public mclsSiire(clsCommDB.mclsCommDB objDB)
        {
            mobjDB = objDB;
        }

        public bool fncSiire_get()
        {
            DataRow dr = mobjDB.FncFind("SIIRE", "KAISYA", mudtSIIRE[0].mintKAISYA, "CD", mudtSIIRE[0].mintCD);
            mudtSIIRE[0].mintSOUGAKU = dr == null ? 0 : Convert.ToInt32(dr["SOUGAKU"]);
            return dr != null;
        }
    }

    public class mclsSyohn
    {
        public struct SYOHN
        {
            public decimal mdecDKIN;
            public decimal mdecDKINS;
            public decimal mdecUKIN;
            public decimal mdecUKINS;
        }

        public int mintKaisya;
        public int mintTenpo;
        public long mlngCd;
        public SYOHN[] mudtSYOHN = new SYOHN[1];
        private readonly clsCommDB.mclsCommDB mobjDB;

        public mclsSyohn(clsCommDB.mclsCommDB objDB)
        {
            mobjDB = objDB;
        }

        // The store's own row, else the row of store 0.
        public bool fncSyohn_Check()
        {
            DataRow dr = mobjDB.FncFind("SYOHN", "KAISYA", mintKaisya, "TENPO", mintTenpo, "JAN", mlngCd)
                ?? mobjDB.FncFind("SYOHN", "KAISYA", mintKaisya, "TENPO", 0, "JAN", mlngCd);
            mudtSYOHN[0] = new SYOHN();
            if (dr != null)
            {
                mudtSYOHN[0].mdecDKIN = mobjDB.FncDec(dr, "DKIN");
                mudtSYOHN[0].mdecDKINS = mobjDB.FncDec(dr, "DKINS");
                mudtSYOHN[0].mdecUKIN = mobjDB.FncDec(dr, "UKIN");
                mudtSYOHN[0].mdecUKINS = mobjDB.FncDec(dr, "UKINS");
            }
            return dr != null;
        }
    }

    public class mcls部門
    {
        public struct BUMON
        {
            public int mintKAISYA;
            public int mintCD;
            public int mintTAXNO;
        }

        public BUMON[] mudtBUMON = new BUMON[1];
        private readonly clsCommDB.mclsCommDB mobjDB;

        public mcls部門(clsCommDB.mclsCommDB objDB)
        {
            mobjDB = objDB;
        }

        public void sub部門_Clear_All()
        {
            mudtBUMON[0] = new BUMON();
        }

        public bool fnc部門_get()
        {
            DataRow dr = mobjDB.FncFind("BUMON", "KAISYA", mudtBUMON[0].mintKAISYA, "CD", mudtBUMON[0].mintCD);
            if (dr != null)
            {
                mudtBUMON[0].mintTAXNO = Convert.ToInt32(dr["TAXNO"]);
            }
            return dr != null;
        }
    }
}
