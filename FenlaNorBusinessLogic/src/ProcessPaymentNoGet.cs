/*
 * Builds the next unused payment number of the form PA-yyMMdd-NNNNNN. Invoke reads the row
 * GetLatest returns, continues its serial when it carries today's prefix and restarts at 1
 * otherwise, then probes GetByCode until a number is free. GeneratePrefix makes the date part from
 * the local clock and GenerateSerialNumber pads the serial and appends it. PaymentNo receives the
 * result, or an empty string when GetLatest returns null.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessPaymentNoGet : IBusinessLogic
    {
        public DataSet ResultSet { get; set; }
        public string PaymentNo { get; set; }

        public ProcessPaymentNoGet() {}

        public void Invoke()
        {
            PaymentAccess PaymentAccess = new PaymentAccess();
            this.ResultSet = PaymentAccess.GetLatest();

            if (ResultSet != null)
            {
                int iPaymentNo;
                string sCurPaymentNo;
                string sPrefix;
                string sPaymentNoPrefix;

                if (this.ResultSet.Tables[0].Rows.Count > 0)
                {
                    sCurPaymentNo = this.ResultSet.Tables[0].Rows[0]["PaymentNo"].ToString();
                    try
                    {
                        sPrefix = this.GeneratePrefix();
                        // The prefix is nine characters and character 9 is the dash, so
                        // Substring(10) is the serial: a stored number ending in "-000042" under
                        // today's prefix yields 42.
                        sPaymentNoPrefix = sCurPaymentNo.Substring(0, 9);
                        if (sPrefix == sPaymentNoPrefix)
                        {
                            iPaymentNo = int.Parse(sCurPaymentNo.Substring(10));
                        }
                        else
                        {
                            iPaymentNo = 0;
                        }
                    }
                    catch
                    {
                        iPaymentNo = 0;
                    }
                }
                else
                {
                    iPaymentNo = 0;
                }

                // The serial is always incremented, so a new day or an empty table starts at
                // serial 1.
                iPaymentNo = iPaymentNo + 1;

                bool bVerifying = true;
                while (bVerifying)
                {
                    // Each probe builds a candidate and asks GetByCode whether a payment already
                    // uses it; a hit moves on to the next serial, so numbers in use are skipped.
                    string strNewPaymentNo = this.GenerateSerialNumber(iPaymentNo);

                    PaymentAccess VerificationAccess = new PaymentAccess();
                    Payment Verification = new Payment();
                    Verification.PaymentNo = strNewPaymentNo;
                    VerificationAccess.Payment = Verification;
                    DataSet VerificationResultSet = VerificationAccess.GetByCode();

                    if (VerificationResultSet.Tables[0].Rows.Count > 0)
                    {
                        iPaymentNo = iPaymentNo + 1;
                        continue;
                    }
                    else
                    {
                        bVerifying = false;
                        this.PaymentNo = strNewPaymentNo;
                    }
                }
            }
            else
            {
                this.PaymentNo = "";
            }
        }

        //获取序列号前缀
        public string GeneratePrefix()
        {
            DateTime CurrentDateTime = System.DateTime.Now;
            // The year keeps its last two digits, and month and day below 10 get a leading zero,
            // so the prefix is always nine characters.
            string sPaymentNo = "PA-" + CurrentDateTime.Year.ToString().Substring(2);
            if (CurrentDateTime.Month > 9)
            {
                sPaymentNo = sPaymentNo + CurrentDateTime.Month.ToString();
            }
            else
            {
                sPaymentNo = sPaymentNo + "0" + CurrentDateTime.Month.ToString();
            }
            if (CurrentDateTime.Day > 9)
            {
                sPaymentNo = sPaymentNo + CurrentDateTime.Day.ToString();
            }
            else
            {
                sPaymentNo = sPaymentNo + "0" + CurrentDateTime.Day.ToString();
            }

            return sPaymentNo;
        }

        //获取序列号
        public string GenerateSerialNumber(int iSerialNumber)
        {
            string sPaymentNo = this.GeneratePrefix();
            string iPaymentNo = iSerialNumber.ToString();
            int iPaymentNoLength = iPaymentNo.Length;

            // Left-pads the serial with zeros to six digits, so 42 becomes "000042"; a serial of
            // seven or more digits is used as is and makes the number longer.
            for (int i = iPaymentNoLength; i < 6; i++)
            {
                iPaymentNo = "0" + iPaymentNo;
            }

            sPaymentNo = sPaymentNo + "-" + iPaymentNo;

            return sPaymentNo;
        }
    }
}
