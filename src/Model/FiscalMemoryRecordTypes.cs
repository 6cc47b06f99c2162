/*
 * Row types for records read from fiscal memory, each derived from FiscMemBaseRow. Every
 * constructor stamps a fixed RowType tag. ToDataString turns the row's fields into "Name:value"
 * pairs joined by " | ". No format provider is given, so numbers and times follow the current
 * culture. The HWI row adds no fields and keeps the inherited ToDataString.
 */
using System;

namespace TalbeVex.SelvoMex.Model
{
	#region Classes
	public class FiscMemHeaderRow : FiscMemBaseRow
    {
        public string Row_1 { get; set; }
        public string Row_2 { get; set; }
        public string Row_3 { get; set; }
        public string Row_4 { get; set; }
        public string Row_5 { get; set; }
        public string Row_6 { get; set; }
        public string Row_7 { get; set; }
        public string Row_8 { get; set; }
        public string Row_9 { get; set; }

        public FiscMemHeaderRow()
        {
            RowType = "HEADER";
        }

		/// <summary>
		/// Argument {0} is the separator, so field placeholders start at {1}. A null row prints as
		/// an empty value, so an unset Row_2 gives "Row_2: | " in the middle of the text.
		/// </summary>
		public override string ToDataString()
		{
            return string.Format("Row_1:{1} {0} Row_2:{2} {0} Row_3:{3} {0} Row_4:{4} {0} Row_5:{5} {0} Row_6:{6} {0} Row_7:{7} {0} Row_8:{8} {0} Row_9:{9}",
                "|", Row_1, Row_2, Row_3, Row_4, Row_5, Row_6, Row_7, Row_8, Row_9);
        }
	}

    public class FiscMemHwiRecRow : FiscMemBaseRow
    {
        public FiscMemHwiRecRow()
        {
            RowType = "HWI";
        }
	}


    public class FiscMemPeriodNoticeRecRow : FiscMemBaseRow
    {
        /// <summary>
        /// An unset ExpirationTime is default(DateTime), so it prints as the minimum date value.
        /// </summary>
        public DateTime ExpirationTime { get; set; }
        public FiscMemPeriodNoticeRecRow()
        {
            RowType = "PERIODICNOTICEREC";
        }

		/// <summary>
		/// The DateTime is written with the current culture's default date and time pattern.
		/// </summary>
		public override string ToDataString()
		{
            return string.Format("ExpirationTime:{0}", ExpirationTime);
		}
	}


    public class FiscMemSerNumRecRow : FiscMemBaseRow
    {
        public string SerialNumber { get; set; }
        public FiscMemSerNumRecRow()
        {
            RowType = "SERNUMREC";
        }

		public override string ToDataString()
		{
            // A null SerialNumber prints as just "SerialNumber:".
            return string.Format("SerialNumber:{0}",SerialNumber);
		}
	}

    public class FiscMemTechIntRecRow : FiscMemBaseRow
    {
        public DateTime ExpirationTime { get; set; }
        public FiscMemTechIntRecRow()
        {
            RowType = "TECHINTERVREC";
        }

		public override string ToDataString()
		{
            // Same layout as the periodic notice row.
            return string.Format("ExpirationTime:{0}", ExpirationTime);
		}
	}


    public class FiscMemVatRecRow : FiscMemBaseRow
    {
        public decimal VAT_A_Tax { get; set; }
        public decimal VAT_B_Tax { get; set; }
        public decimal VAT_C_Tax { get; set; }
        public decimal VAT_D_Tax { get; set; }
        public decimal VAT_E_Tax { get; set; }


        public FiscMemVatRecRow()
        {
            RowType = "VATREC";
        }

		public override string ToDataString()
		{
            // The five decimal amounts come in A to E order, using the same separator-first
            // argument layout as the header row.
            return string.Format("VAT_A_Tax:{1} {0} VAT_B_Tax:{2} {0} VAT_C_Tax:{3} {0} VAT_D_Tax:{4} {0} VAT_E_Tax:{5}",
                "|",VAT_A_Tax, VAT_B_Tax, VAT_C_Tax, VAT_D_Tax, VAT_E_Tax);
		}
	}


    /// <summary>
    /// Mixes int, decimal and string fields, with a taxable and a gross amount for each VAT letter
    /// A to E.
    /// </summary>
    public class FiscMemZRecRow : FiscMemBaseRow
    {
        public string HVI { get; set; }
        public int PRNDisc { get; set; }
        public int MFDisc { get; set; }
        public decimal GTot { get; set; }
        public int NRefund { get; set; }
        public decimal TRefund { get; set; }
        public int NNeg { get; set; }
        public decimal TNeg { get; set; }
        public int NDiscount { get; set; }
        public decimal TDiscount { get; set; }
        public int NFiscT { get; set; }
        public int NTraint { get; set; }
        public decimal TTraint { get; set; }
        public decimal VAT_A_Taxable { get; set; }
        public decimal VAT_A_Gross { get; set; }
        public decimal VAT_B_Taxable { get; set; }
        public decimal VAT_B_Gross { get; set; }
        public decimal VAT_C_Taxable { get; set; }
        public decimal VAT_C_Gross { get; set; }
        public decimal VAT_D_Taxable { get; set; }
        public decimal VAT_D_Gross { get; set; }
        public decimal VAT_E_Taxable { get; set; }
        public decimal VAT_E_Gross { get; set; }


        public FiscMemZRecRow()
        {
            RowType = "ZREC";
        }

		public override string ToDataString()
		{
            // Placeholders {1} to {23} map in order to the 23 properties after the separator
            // argument. Adding a field means extending both the format string and the argument
            // list at the same index.
            return string.Format("HVI:{1} {0} PRNDisc:{2} {0} MFDisc:{3} {0} GTot:{4} {0} NRefund:{5} {0} TRefund:{6} {0} NNeg:{7} {0} TNeg:{8} {0} NDiscount:{9} {0} TDiscount:{10} {0} NFiscT:{11} {0} NTraint:{12} {0} TTraint:{13} {0} VAT_A_Taxable:{14} {0} VAT_A_Gross:{15} {0} VAT_B_Taxable:{16} {0} VAT_B_Gross:{17} {0} VAT_C_Taxable:{18} {0} VAT_C_Gross:{19} {0} VAT_D_Taxable:{20} {0} VAT_D_Gross:{21} {0} VAT_E_Taxable:{22} {0} VAT_E_Gross:{23}",
                "|", HVI, PRNDisc, MFDisc, GTot, NRefund, TRefund, NNeg, TNeg, NDiscount, TDiscount, NFiscT, NTraint, TTraint, VAT_A_Taxable, VAT_A_Gross, VAT_B_Taxable, VAT_B_Gross, VAT_C_Taxable, VAT_C_Gross, VAT_D_Taxable, VAT_D_Gross, VAT_E_Taxable, VAT_E_Gross);
		}
	}
	#endregion
}
