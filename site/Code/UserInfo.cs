/*
 * Defines a serializable user record and a list that fills itself on construction from an end-user
 * lookup, keeping only rows whose status differs from the unused value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using FenlaNor.BusinessLogic;
using System.Runtime.Serialization;
using System.ServiceModel;

[DataContractAttribute]
[DataContractFormat]
public class UserInfo
{
    [DataMember]
    public String DepartmentName { get; set; }
    [DataMember]
    public String EndUserName { get; set; }
    [DataMember]
    public String EndUserID { get; set; }
    [DataMember]
    public Boolean HasPermission { get; set; }
}

public class EndUsers:List<UserInfo>
{
    public EndUsers()
    {
        ProcessEndUserFindAll proc = new ProcessEndUserFindAll();
        proc.Invoke();
        UserInfo UserInfo = new UserInfo();
        // When no user is found, the list stays empty.
        if (proc.IsEndUserFound)
        {
            DataSet EndUserSet = proc.ResultSet;
            foreach (DataRow EndUserRow in EndUserSet.Tables[0].Rows)
            {
                // Status is compared as text with the enum's integer value, so a row is kept
                // unless its status string equals that number exactly.
                if (EndUserRow["EndUserStatus"].ToString() != ((int)EnIsInUse.Unused).ToString())
                {
                    UserInfo = new UserInfo();
                    UserInfo.DepartmentName = EndUserRow["DepartmentName"].ToString();
                    UserInfo.EndUserName = EndUserRow["EndUserName"].ToString();
                    UserInfo.EndUserID = EndUserRow["EndUserID"].ToString();
                    // Each user starts without permission.
                    UserInfo.HasPermission = false; 
                    this.Add(UserInfo);
                }
            }
        }
    }
}
