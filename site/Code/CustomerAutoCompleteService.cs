/*
 * Serves customer-name suggestions for an autocomplete box. Each GetCustomerList call reloads
 * every customer through getCustomer, which maps the first result table of the find-all process
 * into SimplifyCustomer objects, and then filters that list on every request.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Web;

using FenlaNor.BusinessLogic;

[ServiceContract(Namespace = "")]
[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
public class CustomerAutoCompleteService
{
    private static List<FenlaNor.Common.SimplifyCustomer> customerList = new List<FenlaNor.Common.SimplifyCustomer>();

    public List<FenlaNor.Common.SimplifyCustomer> getCustomer()
    {
        List<FenlaNor.Common.SimplifyCustomer> customerList = new List<FenlaNor.Common.SimplifyCustomer>();
        ProcessCustomerFindAll objProcCusFindAll = new ProcessCustomerFindAll();
        objProcCusFindAll.Invoke();

        // When nothing is found, the empty list is returned, so callers get zero suggestions
        // rather than null.
        if (objProcCusFindAll.IsFound)
        {
            FenlaNor.Common.SimplifyCustomer objSimCus;
            foreach (DataRow row in objProcCusFindAll.ResultSet.Tables[0].Rows)
            {
                objSimCus = new FenlaNor.Common.SimplifyCustomer();
                // DBNull.ToString yields an empty string, so the later ToLower calls do not fail
                // on null columns.
                objSimCus.CustomerName = row["CustomerName"].ToString();
                objSimCus.CustomerCode = row["CustomerCode"].ToString();
                objSimCus.NameAbbreviation = row["NameAbbreviation"].ToString();
                customerList.Add(objSimCus);
            }
        }

        return customerList;
    }

    [OperationContract]
    public void DoWork()
    {
        return;
    }


    [OperationContract]
    public string[] GetCustomerList(string prefixText, int count)
    {
        List<FenlaNor.Common.SimplifyCustomer> custList = getCustomer();
        // count is only the starting capacity here; the loop's temp counter stops the scan after
        // count matches.
        List<string> custNameList = new List<string>(count);
        for (int index = 0, temp = 0; index < custList.Count && temp < count; index++)
        {
            // Matching ignores case and finds the text anywhere, not only at the start: "ab"
            // matches code "XAB1", name "Cabot" or abbreviation "AB".
            if (custList[index].CustomerCode.ToLower().IndexOf(prefixText.ToLower()) != -1 || custList[index].CustomerName.ToLower().IndexOf(prefixText.ToLower()) != -1 || custList[index].NameAbbreviation.ToLower().IndexOf(prefixText.ToLower()) != -1)
            {
                custNameList.Add(custList[index].CustomerName);
                temp++;
            }
        }
        return custNameList.ToArray();
    }
}
