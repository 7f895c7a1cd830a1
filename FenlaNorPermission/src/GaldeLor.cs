/*
 * Enforces a fixed cap on approved end users and supplies localized version, product and company
 * labels. Check loads every end user, counts those whose EndUserStatus is 1, and compares that
 * count with USER_NUMBER plus a caller-supplied offset. The static label methods map a Language
 * value to constant strings and return an empty string for any other value. The LicenseInfo
 * property carries a limit flag and a message, but no method here reads or sets it.
 */
using FenlaNor.BusinessLogic;
namespace FenlaNor.Permission
{
    public class GaldeLor
    {

        #region 私有常量
        /// <summary>
        /// The single source of the user cap. Check compares against it and GetUserNumber returns
        /// it as text, so the two always report the same limit.
        /// </summary>
        private const int USER_NUMBER = 20;
        private const string VERSION = "2.0";
        private const string VERSIONTYPE_1 = "免费版";
        private const string VERSIONTYPE_2 = "免費版";
        private const string VERSIONTYPE_3 = "Free";
        private const string VERSIONTYPE_4 = "フリー";
        private const string VERSIONTYPE_5 = "무료";
        private const string PRODUCTNAME_1 = "星河协同办公系统";
        private const string PRODUCTNAME_2 = "星河協同辦公系統";
        private const string PRODUCTNAME_3 = "Starbrook OA System";
        private const string PRODUCTNAME_4 = "Starbrook OA System";
        private const string PRODUCTNAME_5 = "Starbrook OA System";
        #endregion

        /// <summary>
        /// 授权许可信息类
        /// </summary>
        public LicenseInfo LicenseInfo { get; set; }

        /// <summary>
        /// 初始化授权许可类
        /// </summary>
        public GaldeLor()
        {

        }
        /// <summary>
        /// 检测是否超过用户数的最大值
        /// </summary>
        public bool Check()
        {
            // An offset of zero means the check passes only while fewer than 20 users are
            // approved.
            return Check(0);
        }

        /// <summary>
        /// 检测是否超过用户数的最大值
        /// </summary>
        public bool Check(int i)
        {

            int maxUserNum = GaldeLor.USER_NUMBER;

            // The query loads all end users, and the filtering happens row by row below. As a
            // result, the cost grows with the total number of users, not only the approved ones.
            ProcessEndUserFindAll process = new ProcessEndUserFindAll();
            process.Invoke();

            int cnt = 0;
            // When no users are found, cnt stays 0. The check then passes whenever 20 + i is above
            // zero.
            if (process.IsEndUserFound)
            { 
                // Only the first table of the result set is read.
                foreach (System.Data.DataRow dr in process.ResultSet.Tables[0].Rows)
                {
                    // int.Parse throws on an empty or non-numeric status, and a DBNull value
                    // converts to an empty string. Rows with any status other than 1 do not count
                    // toward the cap.
                    if (int.Parse(dr["EndUserStatus"].ToString()) == 1)//只限制已审核的用户
                    {
                        cnt++;
                    }
                }
            }

            // The offset i widens the cap when positive and narrows it when negative. For example,
            // with 20 approved users and i = 0, 20 >= 20 holds, so the method returns false. With
            // i = 1, 20 >= 21 fails, so it returns true.
            if (cnt >= maxUserNum + i)
            {
                return false;
            }
            else
                return true;

        }

        /// <summary>
        /// 获取当前对应的版本语言描述
        /// </summary>
        public static string GetVersion(int lang)
        {
            string version = string.Empty;
            // Each case joins VERSION, a space and the localized edition word, so English gives
            // "2.0 Free".
            switch (lang)
            {
                case (int)FenlaNor.BusinessLogic.Language.ChineseCN:
                    version = VERSION + " " + VERSIONTYPE_1;
                    break;
                case (int)FenlaNor.BusinessLogic.Language.ChineseHK:
                    version = VERSION + " " + VERSIONTYPE_2;
                    break;
                case (int)FenlaNor.BusinessLogic.Language.English:
                    version = VERSION + " " + VERSIONTYPE_3;
                    break;
                case (int)FenlaNor.BusinessLogic.Language.Japanese:
                    version = VERSION + " " + VERSIONTYPE_4;
                    break;
                case (int)FenlaNor.BusinessLogic.Language.Korean:
                    version = VERSION + " " + VERSIONTYPE_5;
                    break;
            }
            // A language with no matching case yields an empty string rather than an error.
            return version;
        }

        /// <summary>
        /// 获取当前对应的产品名称
        /// </summary>
        public static string GetProductName(int lang)
        {
            string productName = string.Empty;
            // The three English-script languages share the same product name.
            switch (lang)
            {
                case (int)FenlaNor.BusinessLogic.Language.ChineseCN:
                    productName = PRODUCTNAME_1;
                    break;
                case (int)FenlaNor.BusinessLogic.Language.ChineseHK:
                    productName = PRODUCTNAME_2;
                    break;
                case (int)FenlaNor.BusinessLogic.Language.English:
                    productName = PRODUCTNAME_3;
                    break;
                case (int)FenlaNor.BusinessLogic.Language.Japanese:
                    productName = PRODUCTNAME_4;
                    break;
                case (int)FenlaNor.BusinessLogic.Language.Korean:
                    productName = PRODUCTNAME_5;
                    break;
            }
            return productName;
        }

        public static string GetCompanyName(int lang)
        {
            string companyName = string.Empty;
            // Unknown language values fall through to the empty default, as in the other lookups.
            switch (lang)
            {
                case (int)FenlaNor.BusinessLogic.Language.ChineseCN:
                    companyName = "星河数码集团";
                    break;
                case (int)FenlaNor.BusinessLogic.Language.ChineseHK:
                    companyName = "星河數碼集團";
                    break;
                case (int)FenlaNor.BusinessLogic.Language.English:
                    companyName = "Starbrook Digital Group";
                    break;
                case (int)FenlaNor.BusinessLogic.Language.Japanese:
                    companyName = "スターブルック・デジタル・グループ";
                    break;
                case (int)FenlaNor.BusinessLogic.Language.Korean:
                    companyName = "Starbrook Digital Group";
                    break;
            }
            return companyName;
        }
        /// <summary>
        /// 获取许可用户数
        /// </summary>
        public static string GetUserNumber()
        {
            // The limit is returned as text for display, not for arithmetic.
            return GaldeLor.USER_NUMBER.ToString();
        }
        
    }

    /// <summary>
    /// 授权许可信息结构类
    /// </summary>
    public class LicenseInfo
    {
        /// <summary>
        /// 是否超过限制
        /// </summary>
        public bool ExceedLimit { get; set; }

        /// <summary>
        /// 错误消息
        /// </summary>
        public string ErrorMessage { get; set; }
    }
}
