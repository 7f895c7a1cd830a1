/*
 * Builds the next free receipt number in the form RE-yyMMdd-NNNNNN. Invoke reads the latest stored
 * receipt and continues its sequence when its date prefix matches today's. Otherwise it restarts
 * at 1, then tries candidate numbers one by one until the data layer reports one unused.
 * GeneratePrefix supplies the date part and GenerateSerialNumber appends the zero-padded sequence,
 * each reading the clock on every call. The result lands in ReceiptNo, while ResultSet keeps the
 * latest-receipt query.
 */
using System;
using FenlaNor.Common;
using FenlaNor.DataAccess;
using FenlaNor.DataAccess.Entity;
using System.Data;

namespace FenlaNor.BusinessLogic
{
    public class ProcessReceiptNoGet : IBusinessLogic
    {
        /// <summary>
        ///  数据集
        /// </summary>
        public DataSet ResultSet { get; set; }

        /// <summary>
        /// 订货编号
        /// </summary>
        public string ReceiptNo { get; set; }

        public void Invoke()
        {
            ReceiptAccess dalReceipt = new ReceiptAccess();

            // An empty table means no receipt exists yet, so numbering starts at 1. A null result
            // skips numbering altogether.
            ResultSet = dalReceipt.GetLatest();

            if (ResultSet != null)
            {
                int iSerialNumber;
                string siSerialNumber;
                string sPrefix, temp;
                if (ResultSet.Tables[0].Rows.Count > 0)
                {
                    siSerialNumber = ResultSet.Tables[0].Rows[0]["ReceiptNo"].ToString();

                    try
                    {
                        sPrefix = GeneratePrefix();
                        // The first 9 characters of a stored number are "RE-" plus the six-digit
                        // date. Comparing them with today's prefix decides whether the day's
                        // sequence continues.
                        temp = siSerialNumber.Substring(0, 9);
                        if (sPrefix == temp)
                        {
                            // Index 9 is the "-" separator, so Substring(10) is the serial part:
                            // "RE-xxxxxx-000042" gives "000042", parsed to 42. The whole remainder
                            // is read, so serials longer than six digits still parse.
                            iSerialNumber = int.Parse(siSerialNumber.Substring(10));
                        }
                        else//不是同一年月日生成的编号，流水号从头开始
                        {
                            iSerialNumber = 0;
                        }

                    }
                    catch
                    {
                        // A stored number too short for the Substring calls, or with a non-numeric
                        // tail, throws there or in int.Parse; the sequence then restarts instead
                        // of failing.
                        iSerialNumber = 0;
                    }
                }
                else
                {
                    iSerialNumber = 0;
                }

                // The parsed value is the last serial used, so the first candidate is one past it,
                // and a restart begins at 1.
                iSerialNumber++;
                //检查编号是否被使用
                bool bValid = true;
                // Each pass builds a candidate and queries it by code. A hit bumps the counter and
                // retries, so the loop ends only on a number GetByCode returns no rows for, and
                // ReceiptNo is set only then.
                while (bValid)
                {
                    //确定订货单编号
                    string bNo = GenerateSerialNumber(iSerialNumber);
                    //验证编号是否可用
                    ReceiptAccess ent = new ReceiptAccess();
                    Receipt receipt = new Receipt();
                    receipt.ReceiptNo = bNo;
                    ent.Receipt = receipt;
                    DataSet dset;
                    dset = ent.GetByCode();
                    if (dset.Tables[0].Rows.Count > 0)
                    {
                        iSerialNumber++;
                    }
                    else
                    {
                        bValid = false;
                        ReceiptNo = bNo;
                    }
                }
                return;
            }
            else
            {
                //返回空流水号
                ReceiptNo = "";
                return;
            }
        }
        /// <summary>
        /// 获取单号
        /// </summary>
        /// <returns>单号</returns>
        public string GeneratePrefix()
        {
            DateTime dtNow = System.DateTime.Now;
            string sPrefix = "RE-";
            // For a four-digit year, dropping the first two characters of Year.ToString() leaves
            // its last two digits.
            sPrefix = sPrefix + dtNow.Year.ToString().Substring(2);
            // Months and days below 10 get a leading zero, so for four-digit years the prefix is
            // always 9 characters, which Invoke's Substring(0, 9) relies on.
            if (dtNow.Month > 9)
            {
                sPrefix = sPrefix + dtNow.Month.ToString();
            }
            else
            {
                sPrefix = sPrefix + "0" + dtNow.Month.ToString();
            }

            if (dtNow.Day > 9)
            {
                sPrefix = sPrefix + dtNow.Day.ToString();
            }
            else
            {
                sPrefix = sPrefix + "0" + dtNow.Day.ToString();
            }

            return sPrefix;
        }

        /// <summary>
        /// 生成流水号
        /// </summary>
        /// <param name="iSerialNumber">流水号</param>
        /// <returns>完整编号</returns>
        public string GenerateSerialNumber(int iSerialNumber)
        {
            // The prefix is computed again here rather than passed in, so it reflects the clock at
            // this call.
            string sSerialNumber = GeneratePrefix();
            string siSerialNumber;
            siSerialNumber = iSerialNumber.ToString();
            //不足6位前面加0
            int iLength = siSerialNumber.Length;
            // Prepends (6 minus digit count) zeros: 42 has 2 digits, so four zeros give "000042".
            // Values with six or more digits get no padding and are kept whole.
            for (int i = 6; i > iLength; i--)
            {
                siSerialNumber = "0" + siSerialNumber;

            }
            sSerialNumber = sSerialNumber + "-" + siSerialNumber;

            return sSerialNumber;
        }
    }
}
