-- Functions behind the procedures that the start pages use: Login, Main, Header, left, Desktop
-- (and its UpdateScratchPad handler), Lock, FindNewMessage.ashx, and the licence check
-- (GaldeLor.Check) and SystemLogManager they go through. Plus the obvious siblings of the same
-- entities (EndUser reads, Setting, ScratchPad, UsefulLink, PermissionTable).
--
-- Each procedure name of StoredProcedure.Name is a function of the same (quoted) name. The
-- SqlHelper stand-in calls  SELECT * FROM "Name"($1..$n)  and binds the C# SqlParameter values
-- by position, in the order the Access method builds its array; the parameter names below only
-- document that order. Reads return one table; writes return void.

SET search_path = public;

-- =============================================================================================
-- EndUser
-- =============================================================================================

-- EndUserAccess.GetByCodeAndPassword (ProcessEndUserLogin): the user whose code matches
-- (case-insensitively, trailing blanks ignored as SQL Server does) and whose stored password equals
-- the MD5 hex the page made. The page itself checks EndUserStatus, so the row is returned
-- whatever the status.
CREATE OR REPLACE FUNCTION "EndUser_Login_Select"(p_EndUserCode text, p_Password text)
RETURNS SETOF "EndUserDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "EndUserDetail"
    WHERE lower(rtrim("EndUserCode")) = lower(rtrim(p_EndUserCode))
      AND upper("Password") = upper(p_Password);
$$;

-- EndUserAccess.GetByID (ProcessEndUserFind; Lock page).
CREATE OR REPLACE FUNCTION "EndUser_Select_byID"(p_EndUserID text)
RETURNS SETOF "EndUserDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "EndUserDetail" WHERE "EndUserID" = p_EndUserID;
$$;

-- EndUserAccess.GetByCode (ProcessEndUserFind, user code uniqueness checks).
CREATE OR REPLACE FUNCTION "EndUser_Select_byCode"(p_EndUserCode text)
RETURNS SETOF "EndUserDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "EndUserDetail"
    WHERE lower(rtrim("EndUserCode")) = lower(rtrim(p_EndUserCode));
$$;

-- EndUserAccess.GetByDepartment: users of one department; EndUserStatus 0 (unset) means any.
CREATE OR REPLACE FUNCTION "EndUser_Select_byDepartment"(p_DepartmentID text, p_EndUserStatus integer)
RETURNS SETOF "EndUserDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "EndUserDetail"
    WHERE "DepartmentID" = p_DepartmentID
      AND (coalesce(p_EndUserStatus, 0) = 0 OR "EndUserStatus" = p_EndUserStatus)
    ORDER BY "EndUserCode";
$$;

-- EndUserAccess.GetAll (ProcessEndUserFindAll): every user. GaldeLor.Check counts the rows whose
-- EndUserStatus is 1; the left frame builds the staff tree from EndUserID, EndUserCode,
-- EndUserName, ForeignName, EndUserStatus, Gender and DepartmentID.
CREATE OR REPLACE FUNCTION "EndUsers_Select"()
RETURNS SETOF "EndUserDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "EndUserDetail" ORDER BY "EndUserCode";
$$;

-- EndUserAccess.Count: number of users, as column iCount (the same name the other counters use).
CREATE OR REPLACE FUNCTION "EndUsers_Count"()
RETURNS TABLE ("iCount" integer) LANGUAGE sql STABLE AS $$
    SELECT count(*)::integer FROM "EndUser";
$$;

-- EndUserAccess.GetOrderTime: the users created most recently first.
CREATE OR REPLACE FUNCTION "EndUser_Recent_Select"()
RETURNS SETOF "EndUserDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "EndUserDetail" ORDER BY "CreateTime" DESC, "EndUserCode" LIMIT 10;
$$;

-- EndUserAccess.GetByRole (ProcessEndUsersFindbyRole): members of any role of the given
-- RoleType ('adm', 'gen', ...); EndUserStatus 0 (unset) means any status. Login asks for 'adm'
-- to decide whether the user is an administrator.
CREATE OR REPLACE FUNCTION "EndUsers_Select_byRole"(p_RoleType text, p_EndUserStatus integer)
RETURNS SETOF "EndUserDetail" LANGUAGE sql STABLE AS $$
    SELECT e.* FROM "EndUserDetail" e
    WHERE EXISTS (SELECT 1 FROM "RoleMember" m
                  JOIN "Role" r ON r."RoleID" = m."RoleID"
                  WHERE m."EndUserID" = e."EndUserID" AND r."RoleType" = p_RoleType)
      AND (coalesce(p_EndUserStatus, 0) = 0 OR e."EndUserStatus" = p_EndUserStatus)
    ORDER BY e."EndUserCode";
$$;

-- EndUserAccess.Limit (ProcessEndUserLimit): called by Login when the free-edition user cap is
-- reached and a user other than the preset admin tries to log in; the login is then refused by
-- the page. The procedure records the refused attempt in the system log; it does not change
-- the user.
CREATE OR REPLACE FUNCTION "EndUser_Limit"(p_EndUserID text)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "SystemLog" ("ActionType", "ActionMessage", "Creator", "CreateTime")
    SELECT 'SYS_LIMIT',
           'User ' || coalesce((SELECT "EndUserCode" FROM "EndUser" WHERE "EndUserID" = p_EndUserID), '')
               || ' refused: user limit reached.',
           p_EndUserID, now();
$$;

-- =============================================================================================
-- Permissions
-- =============================================================================================

-- PermissionTableAccess.Gets (ProcessPermissionTablesFind): the permission rows that apply to a
-- user: the row keyed by the user's own ID and the rows keyed by the IDs of the roles the user
-- belongs to. The caller ORs the bitmasks of all rows together.
CREATE OR REPLACE FUNCTION "PermissionTables_Select"(p_EndUserID text)
RETURNS SETOF "PermissionTable" LANGUAGE sql STABLE AS $$
    SELECT * FROM "PermissionTable"
    WHERE "PermissionTableID" = p_EndUserID
       OR "PermissionTableID" IN (SELECT "RoleID" FROM "RoleMember" WHERE "EndUserID" = p_EndUserID);
$$;

-- PermissionTableAccess.Get: one row by its ID (a user ID or a role ID).
CREATE OR REPLACE FUNCTION "PermissionTable_Select"(p_PermissionTableID text)
RETURNS SETOF "PermissionTable" LANGUAGE sql STABLE AS $$
    SELECT * FROM "PermissionTable" WHERE "PermissionTableID" = p_PermissionTableID;
$$;

-- PermissionTableAccess.Update: upsert of the ten bitmasks for a user or role ID.
CREATE OR REPLACE FUNCTION "PermissionTable_Update"(
    p_PermissionTableID text, p_PORight integer, p_DARight integer, p_WFRight integer,
    p_AVRight integer, p_AVRight2 integer, p_HRRight integer, p_CRRight integer,
    p_CRRight2 integer, p_ADRight integer, p_RPRight integer)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "PermissionTable" ("PermissionTableID", "PORight", "DARight", "WFRight", "AVRight",
        "AVRight2", "HRRight", "CRRight", "CRRight2", "ADRight", "RPRight")
    VALUES (p_PermissionTableID, p_PORight, p_DARight, p_WFRight, p_AVRight,
        p_AVRight2, p_HRRight, p_CRRight, p_CRRight2, p_ADRight, p_RPRight)
    ON CONFLICT ("PermissionTableID") DO UPDATE SET
        "PORight" = EXCLUDED."PORight", "DARight" = EXCLUDED."DARight",
        "WFRight" = EXCLUDED."WFRight", "AVRight" = EXCLUDED."AVRight",
        "AVRight2" = EXCLUDED."AVRight2", "HRRight" = EXCLUDED."HRRight",
        "CRRight" = EXCLUDED."CRRight", "CRRight2" = EXCLUDED."CRRight2",
        "ADRight" = EXCLUDED."ADRight", "RPRight" = EXCLUDED."RPRight";
$$;

-- =============================================================================================
-- System log
-- =============================================================================================

-- SystemLogAccess.Add (SystemLogManager.AddLog): one log line, stamped now.
CREATE OR REPLACE FUNCTION "SystemLog_Update"(p_ActionType text, p_ActionMessage text, p_Creator text)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "SystemLog" ("SystemLogID", "ActionType", "ActionMessage", "Creator", "CreateTime")
    VALUES (gen_random_uuid()::text, p_ActionType, p_ActionMessage, p_Creator, now());
$$;

-- =============================================================================================
-- Settings
-- =============================================================================================

-- SettingAccess.Get (ProcessSettingFind): the settings row of one user; the public row has the
-- EndUserID '00000000-0000-0000-0000-000000000000' (Constants.EMPTYGUID).
CREATE OR REPLACE FUNCTION "Setting_Select"(p_EndUserID text)
RETURNS SETOF "Setting" LANGUAGE sql STABLE AS $$
    SELECT * FROM "Setting" WHERE "EndUserID" = p_EndUserID;
$$;

-- SettingAccess.Update: upsert of one user's (or the public) settings row.
CREATE OR REPLACE FUNCTION "Setting_Update"(
    p_EndUserID text, p_MailboxCapacity integer, p_FileCabinetCapacity integer,
    p_MailNumberPerPage integer, p_MaxMailNumberPerPage integer, p_RecordNumberPerPage integer,
    p_MaxRecordNumberPerPage integer, p_DefaultSearchDateRange integer,
    p_EnablePrivateBankAccount boolean, p_NameMode boolean, p_WeatherLink text,
    p_MailAttachmentSizeLimit integer)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "Setting" ("EndUserID", "MailboxCapacity", "FileCabinetCapacity",
        "MailNumberPerPage", "MaxMailNumberPerPage", "RecordNumberPerPage",
        "MaxRecordNumberPerPage", "DefaultSearchDateRange", "EnablePrivateBankAccount",
        "NameMode", "WeatherLink", "MailAttachmentSizeLimit")
    VALUES (p_EndUserID, p_MailboxCapacity, p_FileCabinetCapacity,
        p_MailNumberPerPage, p_MaxMailNumberPerPage, p_RecordNumberPerPage,
        p_MaxRecordNumberPerPage, p_DefaultSearchDateRange, p_EnablePrivateBankAccount,
        p_NameMode, p_WeatherLink, p_MailAttachmentSizeLimit)
    ON CONFLICT ("EndUserID") DO UPDATE SET
        "MailboxCapacity" = EXCLUDED."MailboxCapacity",
        "FileCabinetCapacity" = EXCLUDED."FileCabinetCapacity",
        "MailNumberPerPage" = EXCLUDED."MailNumberPerPage",
        "MaxMailNumberPerPage" = EXCLUDED."MaxMailNumberPerPage",
        "RecordNumberPerPage" = EXCLUDED."RecordNumberPerPage",
        "MaxRecordNumberPerPage" = EXCLUDED."MaxRecordNumberPerPage",
        "DefaultSearchDateRange" = EXCLUDED."DefaultSearchDateRange",
        "EnablePrivateBankAccount" = EXCLUDED."EnablePrivateBankAccount",
        "NameMode" = EXCLUDED."NameMode",
        "WeatherLink" = EXCLUDED."WeatherLink",
        "MailAttachmentSizeLimit" = EXCLUDED."MailAttachmentSizeLimit";
$$;

-- =============================================================================================
-- Left frame: department tree and keyword search
-- =============================================================================================

-- DepartmentAccess.GetAll (ProcessDepartmentFindAll): all departments; the root has ParentID
-- EMPTYGUID and the tree is built from DepartmentID, DepartmentName, ParentID, SortNumber.
CREATE OR REPLACE FUNCTION "Departments_Select"()
RETURNS SETOF "Department" LANGUAGE sql STABLE AS $$
    SELECT * FROM "Department" ORDER BY "SortNumber", "DepartmentName";
$$;

-- GeneralQueryAccess (ProcessGeneralQuery, left frame search box): users, staff, customers and
-- contacts whose name (or code) contains the keyword, case-insensitively. Columns: ID, GType (the
-- gtype that Administration/QueryResult.aspx understands: EndUser, Staff, Customer, Contact) and
-- GName (the text shown). The keyword is matched literally (strpos), not as a LIKE pattern.
CREATE OR REPLACE FUNCTION "GeneralQuery"(p_Keyword text)
RETURNS TABLE ("ID" text, "GType" text, "GName" text) LANGUAGE sql STABLE AS $$
    SELECT q."ID", q."GType", q."GName" FROM (
        SELECT e."EndUserID" AS "ID", 'EndUser'::text AS "GType",
               coalesce(e."EndUserName", '') ||
               CASE WHEN coalesce(e."ForeignName", '') <> '' THEN ' (' || e."ForeignName" || ')' ELSE '' END AS "GName",
               1 AS ord
        FROM "EndUser" e
        WHERE strpos(lower(coalesce(e."EndUserName", '')), lower(p_Keyword)) > 0
           OR strpos(lower(coalesce(e."EndUserCode", '')), lower(p_Keyword)) > 0
           OR strpos(lower(coalesce(e."ForeignName", '')), lower(p_Keyword)) > 0
        UNION ALL
        SELECT s."StaffID", 'Staff',
               coalesce(s."EmployeeName", '') ||
               CASE WHEN coalesce(s."ForeignName", '') <> '' THEN ' (' || s."ForeignName" || ')' ELSE '' END,
               2
        FROM "Staff" s
        WHERE strpos(lower(coalesce(s."EmployeeName", '')), lower(p_Keyword)) > 0
           OR strpos(lower(coalesce(s."StaffCode", '')), lower(p_Keyword)) > 0
           OR strpos(lower(coalesce(s."ForeignName", '')), lower(p_Keyword)) > 0
        UNION ALL
        SELECT c."CustomerID", 'Customer', coalesce(c."CustomerName", ''), 3
        FROM "Customer" c
        WHERE strpos(lower(coalesce(c."CustomerName", '')), lower(p_Keyword)) > 0
           OR strpos(lower(coalesce(c."NameAbbreviation", '')), lower(p_Keyword)) > 0
           OR strpos(lower(coalesce(c."CustomerCode", '')), lower(p_Keyword)) > 0
        UNION ALL
        SELECT t."ContactID", 'Contact',
               coalesce(t."ContactName", '') ||
               CASE WHEN coalesce(t."ContactForeignName", '') <> '' THEN ' (' || t."ContactForeignName" || ')' ELSE '' END,
               4
        FROM "Contact" t
        WHERE strpos(lower(coalesce(t."ContactName", '')), lower(p_Keyword)) > 0
           OR strpos(lower(coalesce(t."ContactForeignName", '')), lower(p_Keyword)) > 0
    ) q
    WHERE coalesce(p_Keyword, '') <> ''
    ORDER BY q.ord, q."GName";
$$;

-- =============================================================================================
-- Desktop panels
-- =============================================================================================

-- NoticeAccess.Gets2 (ProcessNoticesView): the published (audited) notices a user sees, with
-- IsRead telling whether that user has opened it (NoticeReader) and the type's names (DataValue1..5,
-- which the notice board's grid shows). Empty type / title mean no
-- filter; the title matches as a case-insensitive substring. Sticky notices first, then newest.
CREATE OR REPLACE FUNCTION "Notices_Select2"(p_NoticeType text, p_NoticeTitle text, p_CurrentUserID text)
RETURNS TABLE (
    "NoticeID" text, "NoticeTitle" text, "NoticeType" text, "NoticeContents" text,
    "IsImportant" boolean, "IsSticky" boolean, "AuditStatus" boolean,
    "Creator" text, "CreateTime" timestamp, "Modifier" text, "ModifyTime" timestamp,
    "CreatorName" text, "IsRead" boolean,
    "DataValue1" text, "DataValue2" text, "DataValue3" text, "DataValue4" text, "DataValue5" text)
LANGUAGE sql STABLE AS $$
    SELECT n."NoticeID", n."NoticeTitle", n."NoticeType", n."NoticeContents",
           n."IsImportant", n."IsSticky", n."AuditStatus",
           n."Creator", n."CreateTime", n."Modifier", n."ModifyTime",
           u."EndUserName",
           EXISTS (SELECT 1 FROM "NoticeReader" r
                   WHERE r."NoticeID" = n."NoticeID" AND r."EndUserID" = p_CurrentUserID),
           d."DataValue1", d."DataValue2", d."DataValue3", d."DataValue4", d."DataValue5"
    FROM "Notice" n
    LEFT JOIN "EndUser" u ON u."EndUserID" = n."Creator"
    LEFT JOIN "DataDictionary" d ON d."ID" = n."NoticeType"
    WHERE n."AuditStatus" = true
      AND (coalesce(p_NoticeType, '') = '' OR n."NoticeType" = p_NoticeType)
      AND (coalesce(p_NoticeTitle, '') = ''
           OR strpos(lower(coalesce(n."NoticeTitle", '')), lower(p_NoticeTitle)) > 0)
    ORDER BY n."IsSticky" DESC, n."ModifyTime" DESC;
$$;

-- AffairAccess.Gets2 (ProcessAffairsFind2): the open (not completed) affairs of a user, i.e.
-- those the user takes part in (AffairPerson) or created, earliest start first.
CREATE OR REPLACE FUNCTION "Affairs_Select2"(p_EndUserID text)
RETURNS SETOF "Affair" LANGUAGE sql STABLE AS $$
    SELECT a.* FROM "Affair" a
    WHERE a."IsComplete" = false
      AND (a."Creator" = p_EndUserID
           OR EXISTS (SELECT 1 FROM "AffairPerson" p
                      WHERE p."AffairID" = a."AffairID" AND p."EndUserID" = p_EndUserID))
    ORDER BY a."StartDate", a."CreateTime";
$$;

-- MailAccess.Gets (ProcessMailsFind): the inbox of one recipient: mails sent to the user that
-- are not drafts and that the user has not deleted (DeleteMark 0 = normal), newest first. Each
-- row carries the mail, the user's Recipient fields (IsRead, DeleteMark) and the sender's name.
CREATE OR REPLACE FUNCTION "Mails_Select"(p_ObjectID text)
RETURNS TABLE (
    "MailID" text, "MailTitle" text, "MailContent" text, "IsUrgent" boolean,
    "IsImportant" boolean, "IsDraft" boolean, "Creator" text, "CreateTime" timestamp,
    "MailToUser" text, "MailToGroup" text, "MailCcUser" text, "MailCcGroup" text,
    "MailBccUser" text, "MailBccGroup" text, "MailTo" text, "MailCc" text, "MailBcc" text,
    "MailSize" bigint, "YearMonth" integer, "RemoveMark" integer,
    "ObjectID" text, "IsRead" boolean, "DeleteMark" integer,
    "CreatorName" text, "CreatorCode" text, "CreatorForeignName" text)
LANGUAGE sql STABLE AS $$
    SELECT m."MailID", m."MailTitle", m."MailContent", m."IsUrgent",
           m."IsImportant", m."IsDraft", m."Creator", m."CreateTime",
           m."MailToUser", m."MailToGroup", m."MailCcUser", m."MailCcGroup",
           m."MailBccUser", m."MailBccGroup", m."MailTo", m."MailCc", m."MailBcc",
           m."MailSize", m."YearMonth", m."RemoveMark",
           r."ObjectID", r."IsRead", r."DeleteMark",
           u."EndUserName", u."EndUserCode", u."ForeignName"
    FROM "Recipient" r
    JOIN "Mail" m ON m."MailID" = r."MailID"
    LEFT JOIN "EndUser" u ON u."EndUserID" = m."Creator"
    WHERE r."ObjectID" = p_ObjectID
      AND r."DeleteMark" = 0
      AND m."IsDraft" = false
    ORDER BY m."CreateTime" DESC;
$$;

-- WorkAccess.GetsForAudit (ProcessWorksFind, WorkType 2): works waiting for the given person:
-- a step of the work is assigned to the person and in progress (StepStatus 1), and the work is
-- not finished (WorkStatus 0 = end). One row per waiting step, with the workflow name and the
-- sponsor's name, avatar and gender for the desktop approval panel.
CREATE OR REPLACE FUNCTION "Works_Select_ForAudit"(p_Responsible text)
RETURNS TABLE (
    "WorkID" text, "WorkNo" text, "WorkFlowID" text, "FormID" text, "FormVersion" integer,
    "WorkContent" text, "WorkStatus" integer, "Creator" text, "CreateTime" timestamp,
    "Modifier" text, "ModifyTime" timestamp, "WorkFLowType" integer,
    "WorkFlowName" text, "CreatorName" text, "Avatar" text, "Gender" integer,
    "WorkStepID" text, "StepID" text, "StepOrder" integer, "StepName" text,
    "StepStatus" integer, "Responsible" text, "StartTime" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT w."WorkID", w."WorkNo", w."WorkFlowID", w."FormID", w."FormVersion",
           w."WorkContent", w."WorkStatus", w."Creator", w."CreateTime",
           w."Modifier", w."ModifyTime", w."WorkFLowType",
           f."WorkFlowName", u."EndUserName", coalesce(u."Avatar", ''), coalesce(u."Gender", 0),
           s."WorkStepID", s."StepID", s."StepOrder", s."StepName",
           s."StepStatus", s."Responsible", s."StartTime"
    FROM "WorkStep" s
    JOIN "Work" w ON w."WorkID" = s."WorkID"
    LEFT JOIN "WorkFlow" f ON f."WorkFlowID" = w."WorkFlowID"
    LEFT JOIN "EndUser" u ON u."EndUserID" = w."Creator"
    WHERE s."Responsible" = p_Responsible
      AND s."StepStatus" = 1
      AND w."WorkStatus" <> 0
    ORDER BY w."CreateTime" DESC;
$$;

-- UsefulLinkAccess.Gets (ProcessUsefulLinksFind): a user's links in their LinkNo order.
CREATE OR REPLACE FUNCTION "UsefulLinks_Select"(p_EndUserID text)
RETURNS SETOF "UsefulLink" LANGUAGE sql STABLE AS $$
    SELECT * FROM "UsefulLink" WHERE "EndUserID" = p_EndUserID ORDER BY "LinkNo", "LinkTitle";
$$;

-- UsefulLinkAccess.Get: one link.
CREATE OR REPLACE FUNCTION "UsefulLink_Select"(p_UsefulLinkID text)
RETURNS SETOF "UsefulLink" LANGUAGE sql STABLE AS $$
    SELECT * FROM "UsefulLink" WHERE "UsefulLinkID" = p_UsefulLinkID;
$$;

-- UsefulLinkAccess.Update: upsert of one link.
CREATE OR REPLACE FUNCTION "UsefulLink_Update"(p_UsefulLinkID text, p_EndUserID text,
    p_LinkNo integer, p_LinkTitle text, p_LinkContent text)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "UsefulLink" ("UsefulLinkID", "EndUserID", "LinkNo", "LinkTitle", "LinkContent")
    VALUES (p_UsefulLinkID, p_EndUserID, p_LinkNo, p_LinkTitle, p_LinkContent)
    ON CONFLICT ("UsefulLinkID") DO UPDATE SET
        "EndUserID" = EXCLUDED."EndUserID", "LinkNo" = EXCLUDED."LinkNo",
        "LinkTitle" = EXCLUDED."LinkTitle", "LinkContent" = EXCLUDED."LinkContent";
$$;

-- UsefulLinkAccess.Delete.
CREATE OR REPLACE FUNCTION "UsefulLink_Delete"(p_UsefulLinkID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "UsefulLink" WHERE "UsefulLinkID" = p_UsefulLinkID;
$$;

-- ScratchPadAccess.Get (ProcessScratchPadFind; the name's spelling is the product's).
CREATE OR REPLACE FUNCTION "ScratchPad_Selelct"(p_EndUserID text)
RETURNS SETOF "ScratchPad" LANGUAGE sql STABLE AS $$
    SELECT * FROM "ScratchPad" WHERE "EndUserID" = p_EndUserID;
$$;

-- ScratchPadAccess.Update (ProcessScratchPadModify, Desktop's UpdateScratchPad handler): upsert
-- of the user's memo.
CREATE OR REPLACE FUNCTION "ScratchPad_Update"(p_EndUserID text, p_Memo text)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "ScratchPad" ("EndUserID", "Memo") VALUES (p_EndUserID, p_Memo)
    ON CONFLICT ("EndUserID") DO UPDATE SET "Memo" = EXCLUDED."Memo";
$$;

-- =============================================================================================
-- Messages (FindNewMessage.ashx)
-- =============================================================================================

-- MessageAccess.GetNewCount (ProcessMessageFindNewCount): number of unread messages the receiver
-- has not deleted, as column iCount.
CREATE OR REPLACE FUNCTION "Message_SelectNewCount"(p_ReceiverID text)
RETURNS TABLE ("iCount" integer) LANGUAGE sql STABLE AS $$
    SELECT count(*)::integer FROM "Message"
    WHERE "ReceiverID" = p_ReceiverID AND "IsRead" = false AND "ReceiverDelete" = false;
$$;
