/*
 * Checks whether a salary standard's stored RealWages equals the amount its salary scheme implies,
 * and reports the result in IsPass. Invoke first loads the standard through
 * ProcessSalaryStandardFind, then loads the scheme named by that standard's SalarySchemeID through
 * ProcessSalarySchemeFind. Only when both are found does it add every SI amount whose scheme flag
 * is on and subtract every CI amount whose flag is on. A missed lookup or a total that differs
 * from RealWages sets IsPass to false.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessSalaryStandardCheck : IBusinessLogic
    {
        /// <summary>
        /// Supplies the key for the standard lookup and must be filled in before Invoke.
        /// </summary>
        public SalaryStandard SalaryStandard { get; set; }
        public string SalarySchemeID { get; set; }
        /// <summary>
        /// IsPass is written on every path through Invoke, so it never keeps a result from an
        /// earlier call.
        /// </summary>
        public bool IsPass { get; set; }


        /// <summary>
        /// Nothing is set up here; all input arrives through the properties.
        /// </summary>
        public ProcessSalaryStandardCheck()
        {
        }

        public void Invoke()
        {
            // The two lookups must run in this order, since the scheme ID comes from the standard
            // found in this first step; each Find object is new per Invoke, so nothing carries
            // over between checks.
            ProcessSalaryStandardFind SalaryStandardFind = new ProcessSalaryStandardFind();
            SalaryStandardFind.SalaryStandard = this.SalaryStandard;
            SalaryStandardFind.Invoke();
            // If the standard is missing, the scheme is never queried and IsPass ends false.
            if (SalaryStandardFind.IsFound == true)
            {
                SalaryScheme SalarySchemeInfo = new SalaryScheme();
                // The scheme key is read from SalaryStandardFind.SalarySchemeID, not from this
                // class's SalarySchemeID property.
                SalarySchemeInfo.SalarySchemeID = SalaryStandardFind.SalarySchemeID;
                ProcessSalarySchemeFind SalarySchemeFind = new ProcessSalarySchemeFind();
                SalarySchemeFind.SalaryScheme = SalarySchemeInfo;
                SalarySchemeFind.Invoke();
                if (SalarySchemeFind.IsFound == true)
                {
                    // Amounts are read from the Find step's SalaryStandard after its Invoke has
                    // run, and flags from the Find step's SalaryScheme.
                    SalaryStandard SalaryStandardInfo = SalaryStandardFind.SalaryStandard;
                    SalaryScheme SalarySchemeObj = SalarySchemeFind.SalaryScheme;

                    // The running total is a decimal starting at 0, so a scheme with every flag
                    // off yields 0 and passes only if RealWages is 0.
                    decimal CountTotal = 0;

                    // Each of the 25 flags SI01 to SI25 decides whether the standard's amount of
                    // the same name is added; an amount whose flag is off is ignored even when it
                    // is nonzero.
                    if (SalarySchemeObj.SI01)
                    {
                        CountTotal = CountTotal + SalaryStandardInfo.SI01;
                    }
                    if (SalarySchemeObj.SI02)
                    {
                        CountTotal = CountTotal + SalaryStandardInfo.SI02;
                    }
                    if (SalarySchemeObj.SI03)
                    {
                        CountTotal = CountTotal + SalaryStandardInfo.SI03;
                    }
                    if (SalarySchemeObj.SI04)
                    {
                        CountTotal = CountTotal + SalaryStandardInfo.SI04;
                    }
                    if (SalarySchemeObj.SI05)
                    {
                        CountTotal = CountTotal + SalaryStandardInfo.SI05;
                    }
                    if (SalarySchemeObj.SI06)
                    {
                        CountTotal = CountTotal + SalaryStandardInfo.SI06;
                    }
                    if (SalarySchemeObj.SI07)
                    {
                        CountTotal = CountTotal + SalaryStandardInfo.SI07;
                    }
                    if (SalarySchemeObj.SI08)
                    {
                        CountTotal = CountTotal + SalaryStandardInfo.SI08;
                    }
                    if (SalarySchemeObj.SI09)
                    {
                        CountTotal = CountTotal + SalaryStandardInfo.SI09;
                    }
                    if (SalarySchemeObj.SI10)
                    {
                        CountTotal = CountTotal + SalaryStandardInfo.SI10;
                    }
                    if (SalarySchemeObj.SI11)
                    {
                        CountTotal = CountTotal + SalaryStandardInfo.SI11;
                    }
                    if (SalarySchemeObj.SI12)
                    {
                        CountTotal = CountTotal + SalaryStandardInfo.SI12;
                    }
                    if (SalarySchemeObj.SI13)
                    {
                        CountTotal = CountTotal + SalaryStandardInfo.SI13;
                    }
                    if (SalarySchemeObj.SI14)
                    {
                        CountTotal = CountTotal + SalaryStandardInfo.SI14;
                    }
                    if (SalarySchemeObj.SI15)
                    {
                        CountTotal = CountTotal + SalaryStandardInfo.SI15;
                    }
                    if (SalarySchemeObj.SI16)
                    {
                        CountTotal = CountTotal + SalaryStandardInfo.SI16;
                    }
                    if (SalarySchemeObj.SI17)
                    {
                        CountTotal = CountTotal + SalaryStandardInfo.SI17;
                    }
                    if (SalarySchemeObj.SI18)
                    {
                        CountTotal = CountTotal + SalaryStandardInfo.SI18;
                    }
                    if (SalarySchemeObj.SI19)
                    {
                        CountTotal = CountTotal + SalaryStandardInfo.SI19;
                    }
                    if (SalarySchemeObj.SI20)
                    {
                        CountTotal = CountTotal + SalaryStandardInfo.SI20;
                    }
                    if (SalarySchemeObj.SI21)
                    {
                        CountTotal = CountTotal + SalaryStandardInfo.SI21;
                    }
                    if (SalarySchemeObj.SI22)
                    {
                        CountTotal = CountTotal + SalaryStandardInfo.SI22;
                    }
                    if (SalarySchemeObj.SI23)
                    {
                        CountTotal = CountTotal + SalaryStandardInfo.SI23;
                    }
                    if (SalarySchemeObj.SI24)
                    {
                        CountTotal = CountTotal + SalaryStandardInfo.SI24;
                    }
                    if (SalarySchemeObj.SI25)
                    {
                        CountTotal = CountTotal + SalaryStandardInfo.SI25;
                    }
                    // The 25 flags CI01 to CI25 work the same way but subtract the amount of the
                    // same name, so the total goes below zero when enabled deductions exceed
                    // enabled additions.
                    if (SalarySchemeObj.CI01)
                    {
                        CountTotal = CountTotal - SalaryStandardInfo.CI01;
                    }
                    if (SalarySchemeObj.CI02)
                    {
                        CountTotal = CountTotal - SalaryStandardInfo.CI02;
                    }
                    if (SalarySchemeObj.CI03)
                    {
                        CountTotal = CountTotal - SalaryStandardInfo.CI03;
                    }
                    if (SalarySchemeObj.CI04)
                    {
                        CountTotal = CountTotal - SalaryStandardInfo.CI04;
                    }
                    if (SalarySchemeObj.CI05)
                    {
                        CountTotal = CountTotal - SalaryStandardInfo.CI05;
                    }
                    if (SalarySchemeObj.CI06)
                    {
                        CountTotal = CountTotal - SalaryStandardInfo.CI06;
                    }
                    if (SalarySchemeObj.CI07)
                    {
                        CountTotal = CountTotal - SalaryStandardInfo.CI07;
                    }
                    if (SalarySchemeObj.CI08)
                    {
                        CountTotal = CountTotal - SalaryStandardInfo.CI08;
                    }
                    if (SalarySchemeObj.CI09)
                    {
                        CountTotal = CountTotal - SalaryStandardInfo.CI09;
                    }
                    if (SalarySchemeObj.CI10)
                    {
                        CountTotal = CountTotal - SalaryStandardInfo.CI10;
                    }
                    if (SalarySchemeObj.CI11)
                    {
                        CountTotal = CountTotal - SalaryStandardInfo.CI11;
                    }
                    if (SalarySchemeObj.CI12)
                    {
                        CountTotal = CountTotal - SalaryStandardInfo.CI12;
                    }
                    // Deduction flags are independent of addition flags, so the same index may be
                    // on for SI and off for CI.
                    if (SalarySchemeObj.CI13)
                    {
                        CountTotal = CountTotal - SalaryStandardInfo.CI13;
                    }
                    if (SalarySchemeObj.CI14)
                    {
                        CountTotal = CountTotal - SalaryStandardInfo.CI14;
                    }
                    if (SalarySchemeObj.CI15)
                    {
                        CountTotal = CountTotal - SalaryStandardInfo.CI15;
                    }
                    if (SalarySchemeObj.CI16)
                    {
                        CountTotal = CountTotal - SalaryStandardInfo.CI16;
                    }
                    if (SalarySchemeObj.CI17)
                    {
                        CountTotal = CountTotal - SalaryStandardInfo.CI17;
                    }
                    if (SalarySchemeObj.CI18)
                    {
                        CountTotal = CountTotal - SalaryStandardInfo.CI18;
                    }
                    if (SalarySchemeObj.CI19)
                    {
                        CountTotal = CountTotal - SalaryStandardInfo.CI19;
                    }
                    if (SalarySchemeObj.CI20)
                    {
                        CountTotal = CountTotal - SalaryStandardInfo.CI20;
                    }
                    if (SalarySchemeObj.CI21)
                    {
                        CountTotal = CountTotal - SalaryStandardInfo.CI21;
                    }
                    if (SalarySchemeObj.CI22)
                    {
                        CountTotal = CountTotal - SalaryStandardInfo.CI22;
                    }
                    if (SalarySchemeObj.CI23)
                    {
                        CountTotal = CountTotal - SalaryStandardInfo.CI23;
                    }
                    if (SalarySchemeObj.CI24)
                    {
                        CountTotal = CountTotal - SalaryStandardInfo.CI24;
                    }
                    if (SalarySchemeObj.CI25)
                    {
                        CountTotal = CountTotal - SalaryStandardInfo.CI25;
                    }

                    // Example: with SI01 = 5000 and SI02 = 800 switched on and CI01 = 300 switched
                    // on, the total is 5000 + 800 - 300 = 5500, so IsPass is true only if
                    // RealWages is exactly 5500; decimal equality allows no tolerance, so 5499.99
                    // fails while 5500.00 passes.
                    if (CountTotal == SalaryStandardInfo.RealWages)
                    {
                        this.IsPass = true;
                    }
                    else
                    {
                        this.IsPass = false;
                    }
                }
                else
                {
                    // A scheme that cannot be found also fails the check.
                    IsPass = false;
                }
            }
            else
            {
                this.IsPass = false;
            }
        }
    }
}
