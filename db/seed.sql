-- The smallest data the program needs to start: the preset administrator, its root department,
-- roles and permissions, and the public settings row. Loaded last (after schema.sql and
-- functions/*.sql). Fixed IDs, so tests can refer to them:
--
--   administrator  EndUserID 93b35c21-cbbe-465f-84fe-a06db03d0143, code 'admin', password 'admin'
--                  (stored as the upper-case MD5 hex that EncryptProcessor.GetMD5String makes)
--   root department 0bc516b2-dac6-44eb-b545-5cb8d0419d66 (ParentID = Constants.EMPTYGUID)
--   roles          adm 4a65f3ec-…, gma b29fb394-…, dma b62d9e9c-…, gen e1fad47a-…, sal 934af21b-…

SET search_path = public;

-- Root department: the left frame draws the staff tree from the department whose ParentID is
-- Constants.EMPTYGUID, and UserAdd needs a department to put users in.
INSERT INTO "Department" ("DepartmentID", "ParentID", "DepartmentName", "SortNumber", "Remarks", "DepartmentStatus")
VALUES ('0bc516b2-dac6-44eb-b545-5cb8d0419d66', '00000000-0000-0000-0000-000000000000',
        'Head Office', 1, '', 1);

-- Empty address and contact records of the administrator (EndUser_Update rewrites them).
INSERT INTO "Address" ("AddressID", "AddressLine", "ForeignAddressLine", "City", "State", "Country", "PostalCode")
VALUES ('086ce0c3-ffc5-4f42-a6a5-b5057b708217', '', '', '', '', '', '');
INSERT INTO "ContactInformation" ("ContactInformationID", "Phone", "MobileTelephone", "Fax", "Email", "IM", "Microblog")
VALUES ('3bb61358-d41a-442a-9835-e8221afe808c', '', '', '', '', '', '');

-- The preset administrator. EndUserStatus 1 = Constants.STATUS_NORMAL. Password 'admin'.
INSERT INTO "EndUser" ("EndUserID", "EndUserCode", "EndUserName", "ForeignName", "Gender",
    "AddressID", "ContactInformationID", "Password", "EndUserStatus", "DepartmentID", "Avatar",
    "CreateTime", "SystemPreset")
VALUES ('93b35c21-cbbe-465f-84fe-a06db03d0143', 'admin', 'Administrator', '', 1,
    '086ce0c3-ffc5-4f42-a6a5-b5057b708217', '3bb61358-d41a-442a-9835-e8221afe808c',
    '21232F297A57A5A743894A0E4A801FC3', 1, '0bc516b2-dac6-44eb-b545-5cb8d0419d66', '',
    now(), true);

-- Preset roles, one per Constants.ROLETYPE_* except 'cus' (roles made in the UI).
-- RoleName1..5 = Simplified Chinese, Traditional Chinese, English, Japanese, Korean.
INSERT INTO "Role" ("RoleID", "RoleName1", "RoleName2", "RoleName3", "RoleName4", "RoleName5", "RoleType", "Sequence", "SystemPreset") VALUES
('4a65f3ec-18f6-4d3e-a9f1-034f0122dbe8', '系统管理员', '系統管理員', 'System administrator', 'システム管理者', '시스템 관리자', 'adm', 1, true),
('b29fb394-6685-4345-9dff-084c8f737662', '总经理', '總經理', 'General manager', '社長', '사장', 'gma', 2, true),
('b62d9e9c-b3b8-4c03-85ef-71f148b0eb5c', '部门经理', '部門經理', 'Department manager', '部長', '부서장', 'dma', 3, true),
('934af21b-d987-4a4b-916c-55d1779eab14', '销售员', '銷售員', 'Salesman', '営業担当', '영업 사원', 'sal', 4, true),
('e1fad47a-eeba-449c-9d08-7e8df6a9bf06', '普通用户', '普通用戶', 'Regular user', '一般ユーザー', '일반 사용자', 'gen', 5, true);

-- The administrator belongs to the administrators' role ('adm'), which Login checks through
-- EndUsers_Select_byRole.
INSERT INTO "RoleMember" ("RoleID", "EndUserID")
VALUES ('4a65f3ec-18f6-4d3e-a9f1-034f0122dbe8', '93b35c21-cbbe-465f-84fe-a06db03d0143');

-- The administrator's own permission row: every one of the 30 bits of each of the ten rights
-- masks set (binary 111…1, 30 digits = 1073741823), so every menu entry of left.aspx shows.
INSERT INTO "PermissionTable" ("PermissionTableID", "PORight", "DARight", "WFRight", "AVRight",
    "AVRight2", "HRRight", "CRRight", "CRRight2", "ADRight", "RPRight")
VALUES ('93b35c21-cbbe-465f-84fe-a06db03d0143', 1073741823, 1073741823, 1073741823, 1073741823,
    1073741823, 1073741823, 1073741823, 1073741823, 1073741823, 1073741823);

-- The public settings row (EndUserID = Constants.EMPTYGUID), read by ProcessSettingFind's
-- GetValidSetting for the maxima and the company-wide flags. The per-page and search-range
-- values are the ones ProcessSettingFind falls back to when this row is missing.
INSERT INTO "Setting" ("EndUserID", "MailboxCapacity", "FileCabinetCapacity", "MailNumberPerPage",
    "MaxMailNumberPerPage", "RecordNumberPerPage", "MaxRecordNumberPerPage", "DefaultSearchDateRange",
    "EnablePrivateBankAccount", "NameMode", "WeatherLink", "MailAttachmentSizeLimit")
VALUES ('00000000-0000-0000-0000-000000000000', 100, 100, 10,
    50, 10, 50, 7,
    false, false, '', 1);

-- The administrator's own settings row, with the public row's values: MailCentre and the personal
-- file cabinet read the user's own mailbox and file-cabinet capacities (EndUser_Update gives a user
-- added later a row like it).
INSERT INTO "Setting" ("EndUserID", "MailboxCapacity", "FileCabinetCapacity", "MailNumberPerPage",
    "MaxMailNumberPerPage", "RecordNumberPerPage", "MaxRecordNumberPerPage", "DefaultSearchDateRange",
    "EnablePrivateBankAccount", "NameMode", "WeatherLink", "MailAttachmentSizeLimit")
VALUES ('93b35c21-cbbe-465f-84fe-a06db03d0143', 100, 100, 10,
    50, 10, 50, 7,
    false, false, '', 1);

-- The preset form group and workflow group (SystemPreset): the workflow pages list them first
-- under the label "Ungrouped", offer them as the default group and never rename or delete them.
INSERT INTO "FormGroup" ("FormGroupID", "FormGroupName", "SystemPreset")
VALUES ('00000000-0000-0000-0000-000000000001', 'Ungrouped', true);
INSERT INTO "WorkFlowGroup" ("WorkFlowGroupID", "WorkFlowGroupName", "SystemPreset")
VALUES ('00000000-0000-0000-0000-000000000001', 'Ungrouped', true);

-- The preset custom attributes (CustomAttribute.modules = Constants.CUSTOM_ATTR_*). CustomAttrList and
-- CustomAttrEdit only list and rename them, so the seed holds every one a page reads (IDs are made at load;
-- the pages find the rows by module and order, or by system code):
--   one per CustomValue column of each kind: 1 customer and 2 contact 10 each; 3 business event,
--   4 product, 5 sales order, 6 staff and 7 fixed asset 6 each (the edit pages label CustomValue n with the
--   n-th row by SortNumber, and hide it while that row is disabled);
--   for the interview assessment: its three evaluation items (8, system codes EI1-EI3), their weights
--   (12, WE1-WE3) and the four points of each item (9, 10, 11; SortNumber n labels row n).
-- The pages skip a row whose name in the reader's language is empty, so all five names are filled.
-- The rows found by system code are SystemPreset (CustomAttrEdit keeps them enabled).
INSERT INTO "CustomAttribute" ("ID", "ModuleID", "SortNumber", "SystemCode", "DataValue1", "DataValue2",
    "DataValue3", "DataValue4", "DataValue5", "IsEnable", "SystemPreset")
SELECT gen_random_uuid()::text, m, n, NULL, 'Custom field ' || n, 'Custom field ' || n, 'Custom field ' || n,
    'Custom field ' || n, 'Custom field ' || n, true, false
FROM (VALUES (1, 10), (2, 10), (3, 6), (4, 6), (5, 6), (6, 6), (7, 6)) AS k(m, c), generate_series(1, c) AS n;
INSERT INTO "CustomAttribute" ("ID", "ModuleID", "SortNumber", "SystemCode", "DataValue1", "DataValue2",
    "DataValue3", "DataValue4", "DataValue5", "IsEnable", "SystemPreset")
SELECT gen_random_uuid()::text, m, n, code, name, name, name, name, name, true, code IS NOT NULL
FROM (VALUES
    (8, 1, 'EI1', 'Professional ability'), (8, 2, 'EI2', 'Personal qualities'), (8, 3, 'EI3', 'Fit for the position'),
    (12, 1, 'WE1', '40%'), (12, 2, 'WE2', '30%'), (12, 3, 'WE3', '30%'),
    (9, 1, NULL, 'Professional knowledge'), (9, 2, NULL, 'Work experience'), (9, 3, NULL, 'Problem solving'), (9, 4, NULL, 'Learning ability'),
    (10, 1, NULL, 'Communication'), (10, 2, NULL, 'Teamwork'), (10, 3, NULL, 'Attitude'), (10, 4, NULL, 'Appearance and manner'),
    (11, 1, NULL, 'Understanding of the position'), (11, 2, NULL, 'Career goals'), (11, 3, NULL, 'Motivation'), (11, 4, NULL, 'Availability')
) AS k(m, n, code, name);
