/*
 * Builds the next unused work number of the form WK-yyMMdd-NNNNNN. Invoke reads the number on the
 * row GetLatest returns, keeps counting from it when its prefix matches today's and starts again
 * at 1 otherwise, then checks candidates with GetByCode until one is unused. GeneratePrefix gives
 * the date part from the local clock and GenerateSerialNumber pads the serial and joins it on.
 * WorkNo holds the result, or an empty string when GetLatest returns null.
 */
using System;
using FenlaNor.Common;
using System.Data;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessWorkNoGet : IBusinessLogic
    {
        public DataSet ResultSet { get; set; }
        public string WorkNo { get; set; }

        public ProcessWorkNoGet() { }

        public void Invoke()
        {
            WorkAccess WorkAccess = new WorkAccess();
            this.ResultSet = WorkAccess.GetLatest();

            if (ResultSet != null)
            {
                int iWorkNo;
                string sCurWorkNo;
                string sPrefix;
                string sWorkNoPrefix;

                if (this.ResultSet.Tables[0].Rows.Count > 0)
                {
                    sCurWorkNo = this.ResultSet.Tables[0].Rows[0]["WorkNo"].ToString();
                    try
                    {
                        sPrefix = this.GeneratePrefix();
                        // The first nine characters are the prefix and index 9 is the dash, so
                        // Substring(10) is the serial: a stored "-000123" under today's prefix
                        // gives 123.
                        sWorkNoPrefix = sCurWorkNo.Substring(0, 9);
                        if (sPrefix == sWorkNoPrefix)
                        {
                            iWorkNo = int.Parse(sCurWorkNo.Substring(10));
                        }
                        else
                        {
                            iWorkNo = 0;
                        }
                    }
                    catch
                    {
                        iWorkNo = 0;
                    }
                }
                else
                {
                    iWorkNo = 0;
                }

                // After the increment, a new day or an empty table begins at serial 1.
                iWorkNo = iWorkNo + 1;

                bool bVerifying = true;
                while (bVerifying)
                {
                    // Each candidate is checked with GetByCode; if a work record already has that
                    // number the serial goes up by one and the check repeats.
                    string strNewWorkNo = this.GenerateSerialNumber(iWorkNo);

                    WorkAccess VerificationAccess = new WorkAccess();
                    Work Verification = new Work();
                    Verification.WorkNo = strNewWorkNo;
                    VerificationAccess.Work = Verification;
                    DataSet VerificationResultSet = VerificationAccess.GetByCode();

                    if (VerificationResultSet.Tables[0].Rows.Count > 0)
                    {
                        iWorkNo = iWorkNo + 1;
                        continue;
                    }
                    else
                    {
                        bVerifying = false;
                        this.WorkNo = strNewWorkNo;
                    }
                }
            }
            else
            {
                this.WorkNo = "";
            }
        }

        //获取序列号前缀
        public string GeneratePrefix()
        {
            DateTime CurrentDateTime = System.DateTime.Now;
            // The year keeps only its last two digits, and month and day under 10 get a leading
            // zero, so the prefix always has nine characters.
            string sWorkNo = "WK-" + CurrentDateTime.Year.ToString().Substring(2);
            if (CurrentDateTime.Month > 9)
            {
                sWorkNo = sWorkNo + CurrentDateTime.Month.ToString();
            }
            else
            {
                sWorkNo = sWorkNo + "0" + CurrentDateTime.Month.ToString();
            }
            if (CurrentDateTime.Day > 9)
            {
                sWorkNo = sWorkNo + CurrentDateTime.Day.ToString();
            }
            else
            {
                sWorkNo = sWorkNo + "0" + CurrentDateTime.Day.ToString();
            }

            return sWorkNo;
        }

        //获取序列号
        public string GenerateSerialNumber(int iSerialNumber)
        {
            string sWorkNo = this.GeneratePrefix();
            string iWorkNo = iSerialNumber.ToString();
            int iWorkNoLength = iWorkNo.Length;

            // Left-pads the serial to six digits, so 123 becomes "000123"; a serial with seven or
            // more digits stays unchanged and makes the number longer.
            for (int i = iWorkNoLength; i < 6; i++)
            {
                iWorkNo = "0" + iWorkNo;
            }

            sWorkNo = sWorkNo + "-" + iWorkNo;

            return sWorkNo;
        }

    }
}
