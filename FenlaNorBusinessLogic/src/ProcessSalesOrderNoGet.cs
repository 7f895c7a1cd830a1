/*
 * Builds the next unused sales order number of the form SO-yyMMdd-NNNNNN. Invoke takes the number
 * from the row GetLatest returns, continues its serial if it carries today's prefix and restarts
 * at 1 otherwise, then probes GetByCode until a free number is found. GeneratePrefix makes the
 * date part from the local clock and GenerateSerialNumber pads and appends the serial.
 * SalesOrderNo gets the result, or an empty string when GetLatest returns null.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessSalesOrderNoGet : IBusinessLogic
    {
        public DataSet ResultSet { get; set; }
        public string SalesOrderNo { get; set; }

        public void Invoke()
        {
            SalesOrderAccess SalesOrderAccess = new SalesOrderAccess();
            this.ResultSet = SalesOrderAccess.GetLatest();

            if (ResultSet != null)
            {
                int iSOrderNo;
                string sCurSOrderNo;
                string sPrefix;
                string sSONoPrefix;

                if (this.ResultSet.Tables[0].Rows.Count > 0)
                {
                    sCurSOrderNo = this.ResultSet.Tables[0].Rows[0]["SalesOrderNo"].ToString();
                    try
                    {
                        sPrefix = this.GeneratePrefix();
                        // The prefix is nine characters with the dash at index 9, so Substring(10)
                        // is the serial: "-000007" after today's prefix parses to 7.
                        sSONoPrefix = sCurSOrderNo.Substring(0, 9);
                        if (sPrefix == sSONoPrefix)
                        {
                            iSOrderNo = int.Parse(sCurSOrderNo.Substring(10));
                        }
                        else
                        {
                            iSOrderNo = 0;
                        }
                    }
                    catch
                    {
                        iSOrderNo = 0;
                    }
                }
                else
                {
                    iSOrderNo = 0;
                }

                // Incrementing here means the first number of a new day, or of an empty table,
                // uses serial 1.
                iSOrderNo = iSOrderNo + 1;

                bool bVerifying = true;
                while (bVerifying)
                {
                    // Each candidate is checked with GetByCode; if an order already has that
                    // number the serial goes up by one and the check repeats.
                    string strNewSONo = this.GenerateSerialNumber(iSOrderNo);

                    SalesOrderAccess VerificationAccess = new SalesOrderAccess();
                    SalesOrder Verification = new SalesOrder();
                    Verification.SalesOrderNo = strNewSONo;
                    VerificationAccess.SalesOrder = Verification;
                    DataSet VerificationResultSet = VerificationAccess.GetByCode();

                    if (VerificationResultSet.Tables[0].Rows.Count > 0)
                    {
                        iSOrderNo = iSOrderNo + 1;
                        continue;
                    }
                    else
                    {
                        bVerifying = false;
                        this.SalesOrderNo = strNewSONo;
                    }
                }
            }
            else
            {
                this.SalesOrderNo = "";
            }
        }

        //获取前缀
        public string GeneratePrefix()
        {
            DateTime CurrentDateTime = System.DateTime.Now;
            // The year keeps its last two digits, and month and day under 10 get a leading zero,
            // so the prefix is always nine characters.
            string sSONo = "SO-" + CurrentDateTime.Year.ToString().Substring(2);
            if (CurrentDateTime.Month > 9)
            {
                sSONo = sSONo + CurrentDateTime.Month.ToString();
            }
            else
            {
                sSONo = sSONo + "0" + CurrentDateTime.Month.ToString();
            }
            if (CurrentDateTime.Day > 9)
            {
                sSONo = sSONo + CurrentDateTime.Day.ToString();
            }
            else
            {
                sSONo = sSONo + "0" + CurrentDateTime.Day.ToString();
            }

            return sSONo;
        }

        //获取序列号
        public string GenerateSerialNumber(int iSerialNumber)
        {
            string sSONo = this.GeneratePrefix();
            string iSONo = iSerialNumber.ToString();
            int iSONoLength = iSONo.Length;

            // Pads to six digits with leading zeros, turning 7 into "000007"; a serial of seven or
            // more digits is kept as is and lengthens the number.
            for (int i = iSONoLength; i < 6; i++)
            {
                iSONo = "0" + iSONo;
            }

            sSONo = sSONo + "-" + iSONo;

            return sSONo;
        }
    }
}
