// Stand-in for the maker's common library cls共通, which can't be had: rounding, tax, JAN check
// digit and a plain store-selection form.
using System;
using System.Data;
using System.Windows.Forms;

namespace cls共通
{
    // Rounding kinds: 0 round half away from zero, 1 truncate, 2 round up away from zero.
    public class mcls4Out5in
    {
        public decimal mdecInData;
        public int mintInType;
        public int mintInKETA;
        public decimal mdecOutData;

        public void sub4Out5In()
        {
            decimal decScale = 1m;
            for (int i = 0; i < mintInKETA; i++)
            {
                decScale *= 10m;
            }
            decimal decWork = mdecInData * decScale;
            switch (mintInType)
            {
                case 1:
                    decWork = decimal.Truncate(decWork);
                    break;
                case 2:
                    decWork = decWork < 0 ? decimal.Floor(decWork) : decimal.Ceiling(decWork);
                    break;
                default:
                    decWork = Math.Round(decWork, MidpointRounding.AwayFromZero);
                    break;
            }
            mdecOutData = decWork / decScale;
        }
    }

    // Tax on an amount, at the rate of table TAX (TAXNO, KBN, DATE, RATE) in force on the date.
    public class mcls共通TAX
    {
        public int mintInKeta;
        public int mintInDate;
        public int mintInTaxNo;
        public int mintInKbn;
        public int mintInHasu;
        public bool mblnInAdd;
        public decimal mdecInData;
        private readonly clsCommDB.mclsCommDB mobjDB;

        public mcls共通TAX(clsCommDB.mclsCommDB objDB)
        {
            mobjDB = objDB;
        }

        // Add: amount plus its tax. Remove: the amount less the tax it holds.
        public decimal fncTax_Comp()
        {
            decimal decRate = 0m;
            int intDate = 0;
            foreach (DataRow dr in mobjDB.mdsDB.Tables["TAX"].Rows)
            {
                int intRowDate = Convert.ToInt32(dr["DATE"]);
                if (Convert.ToInt32(dr["TAXNO"]) == mintInTaxNo && Convert.ToInt32(dr["KBN"]) == mintInKbn && intRowDate <= mintInDate && intRowDate >= intDate)
                {
                    intDate = intRowDate;
                    decRate = mobjDB.FncDec(dr, "RATE");
                }
            }
            var obj4Out5In = new mcls4Out5in { mintInType = mintInHasu, mintInKETA = mintInKeta };
            obj4Out5In.mdecInData = mblnInAdd ? mdecInData * decRate : mdecInData * decRate / (1m + decRate);
            obj4Out5In.sub4Out5In();
            return mblnInAdd ? mdecInData + obj4Out5In.mdecOutData : mdecInData - obj4Out5In.mdecOutData;
        }
    }

    // JAN-13 or JAN-8 check digit.
    public class mclsJAN
    {
        public long mlngInJAN;

        public bool fncＪＡＮ_Chk()
        {
            string strJan = mlngInJAN.ToString();
            if (strJan.Length != 13 && strJan.Length != 8)
            {
                return false;
            }
            int intSum = 0;
            for (int i = strJan.Length - 2, intWeight = 3; i >= 0; i--, intWeight = 4 - intWeight)
            {
                intSum += (strJan[i] - '0') * intWeight;
            }
            return (10 - intSum % 10) % 10 == strJan[strJan.Length - 1] - '0';
        }
    }

    // Plain stand-in for the store-selection form.
    public class Frm店舗選択 : Form
    {
        public string mstr名称 = "";
        internal CheckedListBox lst店舗 = new CheckedListBox { Dock = DockStyle.Fill };

        public Frm店舗選択()
        {
            Controls.Add(lst店舗);
        }

        public void subProc_Ｇ全解除()
        {
            Text = mstr名称;
            for (int i = 0; i < lst店舗.Items.Count; i++)
            {
                lst店舗.SetItemChecked(i, false);
            }
        }
    }
}
