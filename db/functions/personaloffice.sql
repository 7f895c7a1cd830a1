-- Generic CRUD functions of the personaloffice area: X_Select / X_Select_byID (one row by its key),
-- X_Update (upsert of every column the Access class sends) and X_Delete. Only procedures whose
-- parameters are exactly columns of the entity's table are here, and only reads whose callers
-- (023 Process classes) read nothing but that table's columns. Everything else of the area
-- (searches, joins, status updates, list splitting) is left to the module's own functions; a
-- module file may CREATE OR REPLACE any of these with a richer body of the same signature.
-- Values bind by position, in the order the Access method builds its SqlParameter[] array.

SET search_path = public;

-- Affair_Delete: delete one Affair row by its key. Rows that hang off it go with it.
CREATE OR REPLACE FUNCTION "Affair_Delete"(p_AffairID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "AffairPerson" WHERE "AffairID" = p_AffairID;
    DELETE FROM "Affair" WHERE "AffairID" = p_AffairID;
$$;


-- WorkLogOpinion_Delete: delete one WorkLogOpinion row by its key.
CREATE OR REPLACE FUNCTION "WorkLogOpinion_Delete"(p_WorkLogOpinionID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "WorkLogOpinion" WHERE "WorkLogOpinionID" = p_WorkLogOpinionID;
$$;

-- WorkLog_Delete: delete one WorkLog row by its key. Rows that hang off it go with it.
CREATE OR REPLACE FUNCTION "WorkLog_Delete"(p_WorkLogID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "WorkLogOpinion" WHERE "WorkLogID" = p_WorkLogID;
    DELETE FROM "WorkLog" WHERE "WorkLogID" = p_WorkLogID;
$$;

-- WorkLog_Update: upsert of one WorkLog row; the values arrive in the order WorkLogAccess builds them. A new
-- log takes every value. Editing one (WorkLogEdit, which sends neither the creator nor the log's rights)
-- changes its title, content, date and modify time only: the creator, the first create time and
-- CanModify (which a comment sets) stay.
CREATE OR REPLACE FUNCTION "WorkLog_Update"(p_WorkLogID text,
    p_WorkLogTitle text,
    p_WorkLogContent text,
    p_Creator text,
    p_CreateTime timestamp,
    p_ModifyTime timestamp,
    p_CanModify boolean,
    p_WorkLogDate timestamp)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "WorkLog" ("WorkLogID", "WorkLogTitle", "WorkLogContent", "Creator", "CreateTime", "ModifyTime", "CanModify", "WorkLogDate")
    VALUES (p_WorkLogID, p_WorkLogTitle, p_WorkLogContent, p_Creator, p_CreateTime, p_ModifyTime, p_CanModify, p_WorkLogDate)
    ON CONFLICT ("WorkLogID") DO UPDATE SET
        "WorkLogTitle" = EXCLUDED."WorkLogTitle",
        "WorkLogContent" = EXCLUDED."WorkLogContent",
        "ModifyTime" = EXCLUDED."ModifyTime",
        "WorkLogDate" = EXCLUDED."WorkLogDate";
$$;

-- ---------------------------------------------------------------------------------------------
-- Internal mail. A mail is one "Mail" row; each receiver has one "Recipient" row (IsRead,
-- DeleteMark 0 normal / 1 recycle bin / 2 deleted for good). The sender's own state is
-- Mail.RemoveMark (same marks). Address lists are comma-separated ids; a workgroup's id carries
-- the suffix "-g".
-- ---------------------------------------------------------------------------------------------

-- The users an address list reaches: its user ids, and the members of its workgroups.
CREATE OR REPLACE FUNCTION "po_MailAddressUsers"(p_Users text, p_Groups text)
RETURNS TABLE ("EndUserID" text) LANGUAGE sql STABLE AS $$
    SELECT trim(u) FROM unnest(string_to_array(COALESCE(p_Users, ''), ',')) AS u WHERE trim(u) <> ''
    UNION
    SELECT wm."EndUserID"
    FROM unnest(string_to_array(COALESCE(p_Groups, ''), ',')) AS g
    JOIN "WorkgroupMember" wm ON wm."WorkgroupID" = regexp_replace(trim(g), '-g$', '')
    WHERE trim(g) <> '';
$$;

-- The display names of an address list (users' names and workgroups' names, in list order).
CREATE OR REPLACE FUNCTION "po_MailAddressNames"(p_List text)
RETURNS text LANGUAGE sql STABLE AS $$
    SELECT COALESCE(string_agg(COALESCE(u."EndUserName", w."WorkgroupName"), ',' ORDER BY a.n), '')
    FROM unnest(string_to_array(COALESCE(p_List, ''), ',')) WITH ORDINALITY AS a(id, n)
    LEFT JOIN "EndUser" u ON u."EndUserID" = trim(a.id)
    LEFT JOIN "Workgroup" w ON w."WorkgroupID" = regexp_replace(trim(a.id), '-g$', '') AND trim(a.id) LIKE '%-g'
    WHERE trim(a.id) <> '' AND COALESCE(u."EndUserName", w."WorkgroupName") IS NOT NULL;
$$;

-- MailAccess.Update: upsert of the mail. A mail that is not a draft reaches every user of its To, Cc
-- and Bcc lists (workgroups by their members): each gets an unread Recipient row.
CREATE OR REPLACE FUNCTION "Mail_Update"(p_MailID text, p_MailTitle text, p_MailContent text,
    p_IsUrgent boolean, p_IsImportant boolean, p_IsDraft boolean, p_Creator text, p_CreateTime timestamp,
    p_MailToUser text, p_MailToGroup text, p_MailCcUser text, p_MailCcGroup text,
    p_MailBccUser text, p_MailBccGroup text, p_MailTo text, p_MailCc text, p_MailBcc text,
    p_MailSize bigint, p_YearMonth integer)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "Mail" ("MailID", "MailTitle", "MailContent", "IsUrgent", "IsImportant", "IsDraft", "Creator",
        "CreateTime", "MailToUser", "MailToGroup", "MailCcUser", "MailCcGroup", "MailBccUser", "MailBccGroup",
        "MailTo", "MailCc", "MailBcc", "MailSize", "YearMonth", "RemoveMark")
    VALUES (p_MailID, p_MailTitle, p_MailContent, p_IsUrgent, p_IsImportant, p_IsDraft, p_Creator,
        p_CreateTime, p_MailToUser, p_MailToGroup, p_MailCcUser, p_MailCcGroup, p_MailBccUser, p_MailBccGroup,
        p_MailTo, p_MailCc, p_MailBcc, p_MailSize, p_YearMonth, 0)
    ON CONFLICT ("MailID") DO UPDATE SET
        "MailTitle" = EXCLUDED."MailTitle", "MailContent" = EXCLUDED."MailContent",
        "IsUrgent" = EXCLUDED."IsUrgent", "IsImportant" = EXCLUDED."IsImportant", "IsDraft" = EXCLUDED."IsDraft",
        "Creator" = EXCLUDED."Creator", "CreateTime" = EXCLUDED."CreateTime",
        "MailToUser" = EXCLUDED."MailToUser", "MailToGroup" = EXCLUDED."MailToGroup",
        "MailCcUser" = EXCLUDED."MailCcUser", "MailCcGroup" = EXCLUDED."MailCcGroup",
        "MailBccUser" = EXCLUDED."MailBccUser", "MailBccGroup" = EXCLUDED."MailBccGroup",
        "MailTo" = EXCLUDED."MailTo", "MailCc" = EXCLUDED."MailCc", "MailBcc" = EXCLUDED."MailBcc",
        "MailSize" = EXCLUDED."MailSize", "YearMonth" = EXCLUDED."YearMonth";
    INSERT INTO "Recipient" ("MailID", "ObjectID", "IsRead", "DeleteMark")
    SELECT p_MailID, r."EndUserID", false, 0
    FROM (SELECT "EndUserID" FROM "po_MailAddressUsers"(p_MailToUser, p_MailToGroup)
          UNION SELECT "EndUserID" FROM "po_MailAddressUsers"(p_MailCcUser, p_MailCcGroup)
          UNION SELECT "EndUserID" FROM "po_MailAddressUsers"(p_MailBccUser, p_MailBccGroup)) r
    WHERE NOT p_IsDraft
    ON CONFLICT ("MailID", "ObjectID") DO NOTHING;
$$;

-- MailAccess.Get (ProcessMailFind): the mail with its addressees' and Cc's names and its sender.
CREATE OR REPLACE FUNCTION "Mail_Select"(p_MailID text)
RETURNS TABLE ("MailID" text, "MailTitle" text, "MailContent" text, "IsUrgent" boolean, "IsImportant" boolean,
    "IsDraft" boolean, "RemoveMark" integer, "Creator" text, "CreateTime" timestamp, "Addressee" text, "CC" text,
    "MailTo" text, "MailCc" text, "MailBcc" text, "MailSize" bigint, "YearMonth" integer,
    "EndUserName" text, "ForeignName" text, "DepartmentName" text, "Gender" integer, "Avatar" text)
LANGUAGE sql STABLE AS $$
    SELECT m."MailID", m."MailTitle", COALESCE(m."MailContent", ''), m."IsUrgent", m."IsImportant", m."IsDraft",
           m."RemoveMark", m."Creator", m."CreateTime",
           "po_MailAddressNames"(m."MailTo"), "po_MailAddressNames"(m."MailCc"),
           COALESCE(m."MailTo", ''), COALESCE(m."MailCc", ''), COALESCE(m."MailBcc", ''), m."MailSize", m."YearMonth",
           COALESCE(u."EndUserName", ''), COALESCE(u."ForeignName", ''), COALESCE(u."DepartmentName", ''),
           COALESCE(u."Gender", 0), COALESCE(u."Avatar", '')
    FROM "Mail" m
    LEFT JOIN "EndUserDetail" u ON u."EndUserID" = m."Creator"
    WHERE m."MailID" = p_MailID;
$$;

-- RecipientAccess.Gets (ProcessRecipientsFind): the users a mail reached.
CREATE OR REPLACE FUNCTION "Recipients_Select"(p_MailID text)
RETURNS TABLE ("MailID" text, "ObjectID" text, "IsRead" boolean, "DeleteMark" integer, "ReadTime" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT "MailID", "ObjectID", "IsRead", "DeleteMark", "ReadTime" FROM "Recipient" WHERE "MailID" = p_MailID;
$$;

-- MailRecipientAccess.Get (ProcessMailRecipientFind): id and name of each entry of an address list.
CREATE OR REPLACE FUNCTION "Mail_Recipient_Select"(p_MailToStr text)
RETURNS TABLE ("ObjectID" text, "ObjectName" text) LANGUAGE sql STABLE AS $$
    SELECT trim(a.id), COALESCE(u."EndUserName", w."WorkgroupName")
    FROM unnest(string_to_array(COALESCE(p_MailToStr, ''), ',')) WITH ORDINALITY AS a(id, n)
    LEFT JOIN "EndUser" u ON u."EndUserID" = trim(a.id)
    LEFT JOIN "Workgroup" w ON w."WorkgroupID" = regexp_replace(trim(a.id), '-g$', '') AND trim(a.id) LIKE '%-g'
    WHERE trim(a.id) <> '' AND COALESCE(u."EndUserName", w."WorkgroupName") IS NOT NULL
    ORDER BY a.n;
$$;

-- MailAccess.GetOut (ProcessMailsOutFind): the creator's sent mail (IsDraft false) or drafts, not removed.
CREATE OR REPLACE FUNCTION "Mails_Out_Select"(p_Creator text, p_IsDraft boolean)
RETURNS TABLE ("MailID" text, "MailTitle" text, "IsUrgent" boolean, "IsImportant" boolean, "IsDraft" boolean,
    "Creator" text, "CreateTime" timestamp, "MailTo" text, "MailSize" bigint, "YearMonth" integer,
    "RemoveMark" integer, "Addressee" text, "CreatorName" text)
LANGUAGE sql STABLE AS $$
    SELECT m."MailID", m."MailTitle", m."IsUrgent", m."IsImportant", m."IsDraft", m."Creator", m."CreateTime",
           m."MailTo", m."MailSize", m."YearMonth", m."RemoveMark", "po_MailAddressNames"(m."MailTo"), u."EndUserName"
    FROM "Mail" m LEFT JOIN "EndUser" u ON u."EndUserID" = m."Creator"
    WHERE m."Creator" = p_Creator AND m."IsDraft" = p_IsDraft AND m."RemoveMark" = 0
    ORDER BY m."CreateTime" DESC;
$$;

-- MailAccess.GetOutSumSize: total size of the same list, as column MailSize.
CREATE OR REPLACE FUNCTION "Mails_Out_Select_SumSize"(p_Creator text, p_IsDraft boolean)
RETURNS TABLE ("MailSize" bigint) LANGUAGE sql STABLE AS $$
    SELECT COALESCE(sum("MailSize"), 0)::bigint FROM "Mail"
    WHERE "Creator" = p_Creator AND "IsDraft" = p_IsDraft AND "RemoveMark" = 0;
$$;

-- MailAccess.GetsSumSize (ProcessMailsFindSumSize): total size of the inbox of Mails_Select.
CREATE OR REPLACE FUNCTION "Mails_Select_SumSize"(p_ObjectID text)
RETURNS TABLE ("MailSize" bigint) LANGUAGE sql STABLE AS $$
    SELECT COALESCE(sum(m."MailSize"), 0)::bigint
    FROM "Recipient" r JOIN "Mail" m ON m."MailID" = r."MailID"
    WHERE r."ObjectID" = p_ObjectID AND r."DeleteMark" = 0 AND m."IsDraft" = false;
$$;

-- MailAccess.GetDelete (ProcessMailsDeleteFind): the recycle bin, received mail the user deleted
-- (BoxCode 1, kept on the Recipient row) and sent mail the creator deleted (BoxCode 2, on the mail).
CREATE OR REPLACE FUNCTION "Mails_Delete_Select"(p_ObjectID text, p_Creator text)
RETURNS TABLE ("MailID" text, "MailTitle" text, "IsUrgent" boolean, "IsImportant" boolean, "Creator" text,
    "CreateTime" timestamp, "MailSize" bigint, "YearMonth" integer, "IsRead" boolean, "BoxCode" integer,
    "CreatorName" text, "Addressee" text)
LANGUAGE sql STABLE AS $$
    SELECT * FROM (
        SELECT m."MailID", m."MailTitle", m."IsUrgent", m."IsImportant", m."Creator", m."CreateTime", m."MailSize",
               m."YearMonth", r."IsRead", 1, u."EndUserName", "po_MailAddressNames"(m."MailTo")
        FROM "Recipient" r JOIN "Mail" m ON m."MailID" = r."MailID" LEFT JOIN "EndUser" u ON u."EndUserID" = m."Creator"
        WHERE r."ObjectID" = p_ObjectID AND r."DeleteMark" = 1 AND m."IsDraft" = false
        UNION ALL
        SELECT m."MailID", m."MailTitle", m."IsUrgent", m."IsImportant", m."Creator", m."CreateTime", m."MailSize",
               m."YearMonth", true, 2, u."EndUserName", "po_MailAddressNames"(m."MailTo")
        FROM "Mail" m LEFT JOIN "EndUser" u ON u."EndUserID" = m."Creator"
        WHERE m."Creator" = p_Creator AND m."RemoveMark" = 1 AND m."IsDraft" = false) t
    ORDER BY 6 DESC;
$$;

-- MailAccess.GetDeleteSumSize: total size of the recycle bin.
CREATE OR REPLACE FUNCTION "Mails_Delete_Select_SumSize"(p_ObjectID text, p_Creator text)
RETURNS TABLE ("MailSize" bigint) LANGUAGE sql STABLE AS $$
    SELECT COALESCE(sum("MailSize"), 0)::bigint FROM "Mails_Delete_Select"(p_ObjectID, p_Creator);
$$;

-- MailAccess.Read: the recipient's read mark.
CREATE OR REPLACE FUNCTION "Mail_Read"(p_MaildID text, p_ObjectID text, p_IsRead boolean)
RETURNS void LANGUAGE sql AS $$
    UPDATE "Recipient" SET "IsRead" = p_IsRead, "ReadTime" = CASE WHEN p_IsRead THEN now() ELSE NULL END
    WHERE "MailID" = p_MaildID AND "ObjectID" = p_ObjectID;
$$;

-- MailAccess.Delete: the recipient's delete mark (1 to the recycle bin, 0 back, 2 for good).
CREATE OR REPLACE FUNCTION "Mail_Delete"(p_MailID text, p_ObjectID text, p_DeleteMark integer)
RETURNS void LANGUAGE sql AS $$
    UPDATE "Recipient" SET "DeleteMark" = p_DeleteMark WHERE "MailID" = p_MailID AND "ObjectID" = p_ObjectID;
$$;

-- MailAccess.DeleteOut: the sender's mark on a sent mail.
CREATE OR REPLACE FUNCTION "Mail_Delete_Out"(p_MailID text, p_RemoveMark integer)
RETURNS void LANGUAGE sql AS $$
    UPDATE "Mail" SET "RemoveMark" = p_RemoveMark WHERE "MailID" = p_MailID;
$$;

-- MailAccess.DeleteDraft: the mail is removed for good with its recipients (a draft from MailEdit, a junk
-- mail from CleanupSystem).
CREATE OR REPLACE FUNCTION "Mail_Delete_Draft"(p_MailID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "Recipient" WHERE "MailID" = p_MailID;
    DELETE FROM "Mail" WHERE "MailID" = p_MailID;
$$;

-- The batch forms of the three marks above, over a comma-separated list of mail ids.
CREATE OR REPLACE FUNCTION "Mails_Bacth_Delete"(p_MailIDs text, p_ObjectID text, p_DeleteMark integer)
RETURNS void LANGUAGE sql AS $$
    UPDATE "Recipient" SET "DeleteMark" = p_DeleteMark
    WHERE "ObjectID" = p_ObjectID AND "MailID" IN (SELECT trim(x) FROM unnest(string_to_array(COALESCE(p_MailIDs, ''), ',')) x);
$$;

CREATE OR REPLACE FUNCTION "Mails_Bacth_Delete_Draft"(p_MailIDs text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "Mail" WHERE "IsDraft" AND "MailID" IN (SELECT trim(x) FROM unnest(string_to_array(COALESCE(p_MailIDs, ''), ',')) x);
$$;

CREATE OR REPLACE FUNCTION "Mails_Bacth_Delete_Out"(p_MailIDs text, p_RemoveMark integer)
RETURNS void LANGUAGE sql AS $$
    UPDATE "Mail" SET "RemoveMark" = p_RemoveMark
    WHERE "MailID" IN (SELECT trim(x) FROM unnest(string_to_array(COALESCE(p_MailIDs, ''), ',')) x);
$$;

-- ---------------------------------------------------------------------------------------------
-- Workgroups (mail groups). WorkgroupMember (the column) is the comma-separated member list; the
-- WorkgroupMember table holds the same members one a row, for the mail's group addressing.
-- ---------------------------------------------------------------------------------------------

-- WorkgroupAccess.GetAll: the owner's workgroups and the system ones (WorkgroupType 1).
-- The list shows the members by name: WorkgroupMember their names, WorkgroupMemberLong each with its
-- foreign name in parentheses (the name mode of the user's settings).
DROP FUNCTION IF EXISTS "WorkGroups_Select"(text);
CREATE OR REPLACE FUNCTION "WorkGroups_Select"(p_OwnerID text)
RETURNS TABLE ("OwnerID" text, "SystemPreset" boolean, "WorkgroupID" text, "WorkgroupMember" text,
    "WorkgroupName" text, "WorkgroupType" integer, "WorkgroupMemberLong" text)
LANGUAGE sql STABLE AS $$
    SELECT w."OwnerID", w."SystemPreset", w."WorkgroupID",
        (SELECT string_agg(u."EndUserName", ',' ORDER BY u."EndUserName")
         FROM "WorkgroupMember" wm JOIN "EndUser" u ON u."EndUserID" = wm."EndUserID" WHERE wm."WorkgroupID" = w."WorkgroupID"),
        w."WorkgroupName", w."WorkgroupType",
        (SELECT string_agg(CASE WHEN COALESCE(u."ForeignName", '') = '' THEN u."EndUserName"
                ELSE u."EndUserName" || '(' || u."ForeignName" || ')' END, ',' ORDER BY u."EndUserName")
         FROM "WorkgroupMember" wm JOIN "EndUser" u ON u."EndUserID" = wm."EndUserID" WHERE wm."WorkgroupID" = w."WorkgroupID")
    FROM "Workgroup" w WHERE w."OwnerID" = p_OwnerID OR w."WorkgroupType" = 1 ORDER BY w."WorkgroupName";
$$;

CREATE OR REPLACE FUNCTION "WorkGroup_Select_byID"(p_WorkgroupID text)
RETURNS SETOF "Workgroup" LANGUAGE sql STABLE AS $$
    SELECT * FROM "Workgroup" WHERE "WorkgroupID" = p_WorkgroupID;
$$;

CREATE OR REPLACE FUNCTION "Workgroups_Select_All"(p_WorkgroupType integer)
RETURNS SETOF "Workgroup" LANGUAGE sql STABLE AS $$
    SELECT * FROM "Workgroup" WHERE "WorkgroupType" = p_WorkgroupType ORDER BY "WorkgroupName";
$$;

CREATE OR REPLACE FUNCTION "WorkGroup_Update"(p_WorkgroupID text, p_WorkgroupName text, p_WorkgroupType integer,
    p_OwnerID text, p_WorkgroupMember text)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "Workgroup" ("WorkgroupID", "WorkgroupName", "WorkgroupType", "OwnerID", "WorkgroupMember")
    VALUES (p_WorkgroupID, p_WorkgroupName, p_WorkgroupType, p_OwnerID, p_WorkgroupMember)
    ON CONFLICT ("WorkgroupID") DO UPDATE SET "WorkgroupName" = EXCLUDED."WorkgroupName",
        "WorkgroupType" = EXCLUDED."WorkgroupType", "OwnerID" = EXCLUDED."OwnerID",
        "WorkgroupMember" = EXCLUDED."WorkgroupMember";
    DELETE FROM "WorkgroupMember" WHERE "WorkgroupID" = p_WorkgroupID;
    INSERT INTO "WorkgroupMember" ("WorkgroupID", "EndUserID")
    SELECT DISTINCT p_WorkgroupID, trim(x) FROM unnest(string_to_array(COALESCE(p_WorkgroupMember, ''), ',')) x
    WHERE trim(x) <> '';
$$;

CREATE OR REPLACE FUNCTION "WorkGroup_Delete"(p_WorkgroupID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "WorkgroupMember" WHERE "WorkgroupID" = p_WorkgroupID;
    DELETE FROM "Workgroup" WHERE "WorkgroupID" = p_WorkgroupID;
$$;

-- WorkgroupMemberAccess (ProcessWorkgroupMemberFind): the members of a workgroup with their names.
CREATE OR REPLACE FUNCTION "WorkgroupMember_Select_byWorkgroupID"(p_WorkgroupID text)
RETURNS TABLE ("WorkgroupID" text, "EndUserID" text, "EndUserName" text, "ForeignName" text)
LANGUAGE sql STABLE AS $$
    SELECT wm."WorkgroupID", wm."EndUserID", u."EndUserName", u."ForeignName"
    FROM "WorkgroupMember" wm JOIN "EndUser" u ON u."EndUserID" = wm."EndUserID"
    WHERE wm."WorkgroupID" = p_WorkgroupID ORDER BY u."EndUserName";
$$;

-- ---------------------------------------------------------------------------------------------
-- Short messages. One "Message" row per receiver (Message_Update, in department.sql, splits the
-- receiver list). The sender removes a message from the sent list with SenderDelete, the receiver
-- from the received list with ReceiverDelete; a row both have removed is deleted. MessageType 1 is a
-- message between users; the others are the system's reminders (mail, affair, work ...).
-- ---------------------------------------------------------------------------------------------

-- The columns every message list and the message page read: the row, the sender's and the
-- receiver's names.
DROP FUNCTION IF EXISTS "Message_Select"(text);
CREATE OR REPLACE FUNCTION "Message_Select"(p_MessageID text)
RETURNS TABLE ("MessageID" text, "SenderID" text, "ReceiverID" text, "IsRead" boolean,
    "MessageContent" text, "CreateTime" timestamp, "ReadTime" timestamp, "SenderDelete" boolean,
    "ReceiverDelete" boolean, "MessageType" integer, "ObjectID" text, "SenderName" text, "ReceiverName" text)
LANGUAGE sql STABLE AS $$
    SELECT m."MessageID", m."SenderID", m."ReceiverID", COALESCE(m."IsRead", false),
           m."MessageContent", m."CreateTime", COALESCE(m."ReadTime", m."CreateTime"), COALESCE(m."SenderDelete", false),
           COALESCE(m."ReceiverDelete", false), COALESCE(m."MessageType", 0), m."ObjectID", s."EndUserName", r."EndUserName"
    FROM "Message" m
    LEFT JOIN "EndUser" s ON s."EndUserID" = m."SenderID"
    LEFT JOIN "EndUser" r ON r."EndUserID" = m."ReceiverID"
    WHERE m."MessageID" = p_MessageID;
$$;

-- MessageAccess.GetByReceiver (ProcessMessagesFindByReceiver): the received list, newest first;
-- the unread messages only, or all of them when IsRead (the page's "show all") is true.
CREATE OR REPLACE FUNCTION "Messages_Select_byReceiver"(p_ReceiverID text, p_IsRead boolean)
RETURNS TABLE ("MessageID" text, "SenderID" text, "ReceiverID" text, "IsRead" boolean,
    "MessageContent" text, "CreateTime" timestamp, "ReadTime" timestamp, "SenderDelete" boolean,
    "ReceiverDelete" boolean, "MessageType" integer, "ObjectID" text, "SenderName" text, "ReceiverName" text)
LANGUAGE sql STABLE AS $$
    SELECT l.* FROM "Message" m, LATERAL "Message_Select"(m."MessageID") l
    WHERE m."ReceiverID" = p_ReceiverID
      AND COALESCE(m."ReceiverDelete", false) = false
      AND (p_IsRead OR COALESCE(m."IsRead", false) = false)
    ORDER BY m."CreateTime" DESC;
$$;

-- MessageAccess.GetBySender (ProcessMessagesFindBySender): the sent list, newest first.
CREATE OR REPLACE FUNCTION "Messages_Select_bySender"(p_SenderID text)
RETURNS TABLE ("MessageID" text, "SenderID" text, "ReceiverID" text, "IsRead" boolean,
    "MessageContent" text, "CreateTime" timestamp, "ReadTime" timestamp, "SenderDelete" boolean,
    "ReceiverDelete" boolean, "MessageType" integer, "ObjectID" text, "SenderName" text, "ReceiverName" text)
LANGUAGE sql STABLE AS $$
    SELECT l.* FROM "Message" m, LATERAL "Message_Select"(m."MessageID") l
    WHERE m."SenderID" = p_SenderID
      AND COALESCE(m."SenderDelete", false) = false
    ORDER BY m."CreateTime" DESC;
$$;

-- MessageAccess.BatchRead: the read mark and time of the listed messages (comma-separated ids).
CREATE OR REPLACE FUNCTION "Messages_Batch_Read"(p_MessageIDs text, p_IsRead boolean, p_ReadTime timestamp)
RETURNS void LANGUAGE sql AS $$
    UPDATE "Message" SET "IsRead" = p_IsRead, "ReadTime" = p_ReadTime
    WHERE "MessageID" IN (SELECT trim(id) FROM unnest(string_to_array(COALESCE(p_MessageIDs, ''), ',')) AS id);
$$;

-- MessageAccess.BatchDelete: DeleteObject 1 removes the listed messages from the sender's sent
-- list (MessageSentList), 2 from the receiver's received list (MessageReceivedList).
CREATE OR REPLACE FUNCTION "Messages_Batch_Delete"(p_MessageIDs text, p_DeleteObject integer)
RETURNS void LANGUAGE sql AS $$
    UPDATE "Message" SET
        "SenderDelete" = CASE WHEN p_DeleteObject = 1 THEN true ELSE "SenderDelete" END,
        "ReceiverDelete" = CASE WHEN p_DeleteObject = 2 THEN true ELSE "ReceiverDelete" END
    WHERE "MessageID" IN (SELECT trim(id) FROM unnest(string_to_array(COALESCE(p_MessageIDs, ''), ',')) AS id);
    DELETE FROM "Message"
    WHERE "MessageID" IN (SELECT trim(id) FROM unnest(string_to_array(COALESCE(p_MessageIDs, ''), ',')) AS id)
      AND "SenderDelete" AND "ReceiverDelete";
$$;

-- ---------------------------------------------------------------------------------------------
-- Schedule. An affair ("Affair") has its participants in "AffairPerson". A user's calendar
-- (Schedule) shows the affairs the user takes part in or created; a department's calendar
-- (DepartmentSchedule) those a member of the department takes part in. Both show the affairs that
-- overlap the month asked for: they start before its end (ToDate) and end on or after its start.
-- ---------------------------------------------------------------------------------------------

-- AffairAccess.Update (ProcessAffairModify): upsert of the affair; its participants become the
-- comma-separated AffairPersonIDs.
CREATE OR REPLACE FUNCTION "Affair_Update"(p_AffairsID text, p_AffairsName text, p_AffairsContent text,
    p_StartDate timestamp, p_EndDate timestamp, p_IsImportant boolean, p_IsUrgent boolean, p_Creator text,
    p_CreateTime timestamp, p_Modifier text, p_ModifyTime timestamp, p_IsComplete boolean, p_AffairPersonIDs text)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "Affair" ("AffairID", "AffairName", "AffairContent", "StartDate", "EndDate", "IsImportant", "IsUrgent",
        "Creator", "CreateTime", "Modifier", "ModifyTime", "IsComplete")
    VALUES (p_AffairsID, p_AffairsName, p_AffairsContent, p_StartDate, p_EndDate, p_IsImportant, p_IsUrgent,
        p_Creator, p_CreateTime, p_Modifier, p_ModifyTime, p_IsComplete)
    ON CONFLICT ("AffairID") DO UPDATE SET
        "AffairName" = EXCLUDED."AffairName", "AffairContent" = EXCLUDED."AffairContent",
        "StartDate" = EXCLUDED."StartDate", "EndDate" = EXCLUDED."EndDate",
        "IsImportant" = EXCLUDED."IsImportant", "IsUrgent" = EXCLUDED."IsUrgent",
        "Creator" = EXCLUDED."Creator", "CreateTime" = EXCLUDED."CreateTime",
        "Modifier" = EXCLUDED."Modifier", "ModifyTime" = EXCLUDED."ModifyTime", "IsComplete" = EXCLUDED."IsComplete";
    DELETE FROM "AffairPerson" WHERE "AffairID" = p_AffairsID;
    INSERT INTO "AffairPerson" ("AffairID", "EndUserID")
    SELECT DISTINCT p_AffairsID, trim(id) FROM unnest(string_to_array(COALESCE(p_AffairPersonIDs, ''), ',')) AS id
    WHERE trim(id) <> '';
$$;

-- AffairAccess.Get (ProcessAffairFind): the affair, its creator's name (EndUserName) and the
-- name of who changed it last (ModifierName).
CREATE OR REPLACE FUNCTION "Affair_Select"(p_AffairID text)
RETURNS TABLE ("AffairID" text, "AffairName" text, "AffairContent" text, "StartDate" timestamp,
    "EndDate" timestamp, "IsImportant" boolean, "IsUrgent" boolean, "Creator" text, "CreateTime" timestamp,
    "Modifier" text, "ModifyTime" timestamp, "IsComplete" boolean, "EndUserName" text, "ModifierName" text)
LANGUAGE sql STABLE AS $$
    SELECT a."AffairID", a."AffairName", a."AffairContent", a."StartDate", a."EndDate",
           COALESCE(a."IsImportant", false), COALESCE(a."IsUrgent", false), a."Creator",
           COALESCE(a."CreateTime", now()::timestamp), a."Modifier", COALESCE(a."ModifyTime", a."CreateTime", now()::timestamp),
           COALESCE(a."IsComplete", false), c."EndUserName", m."EndUserName"
    FROM "Affair" a
    LEFT JOIN "EndUser" c ON c."EndUserID" = a."Creator"
    LEFT JOIN "EndUser" m ON m."EndUserID" = a."Modifier"
    WHERE a."AffairID" = p_AffairID;
$$;

-- AffairAccess.GetAffairPerson (ProcessAffairPersonFind): the participants with their names.
CREATE OR REPLACE FUNCTION "AffairPersons_Select"(p_AffairID text)
RETURNS TABLE ("AffairID" text, "EndUserID" text, "EndUserName" text, "ForeignName" text, "EndUserCode" text)
LANGUAGE sql STABLE AS $$
    SELECT p."AffairID", p."EndUserID", u."EndUserName", u."ForeignName", u."EndUserCode"
    FROM "AffairPerson" p
    LEFT JOIN "EndUser" u ON u."EndUserID" = p."EndUserID"
    WHERE p."AffairID" = p_AffairID
    ORDER BY u."EndUserName";
$$;

-- AffairAccess.Gets (ProcessAffairsFind): the user's affairs overlapping [FromDate, ToDate).
CREATE OR REPLACE FUNCTION "Affairs_Select"(p_EndUserID text, p_FromDate timestamp, p_ToDate timestamp)
RETURNS SETOF "Affair" LANGUAGE sql STABLE AS $$
    SELECT a.* FROM "Affair" a
    WHERE a."StartDate" < p_ToDate AND a."EndDate" >= p_FromDate
      AND (a."Creator" = p_EndUserID
           OR EXISTS (SELECT 1 FROM "AffairPerson" p
                      WHERE p."AffairID" = a."AffairID" AND p."EndUserID" = p_EndUserID))
    ORDER BY a."StartDate", a."CreateTime";
$$;

-- AffairAccess.GetsByDepartment (ProcessAffairsFindByDepartment): the affairs of the department's
-- members overlapping [FromDate, ToDate).
CREATE OR REPLACE FUNCTION "Affairs_Select_byDepartment"(p_DepartmentID text, p_FromDate timestamp, p_ToDate timestamp)
RETURNS SETOF "Affair" LANGUAGE sql STABLE AS $$
    SELECT a.* FROM "Affair" a
    WHERE a."StartDate" < p_ToDate AND a."EndDate" >= p_FromDate
      AND EXISTS (SELECT 1 FROM "AffairPerson" p JOIN "EndUser" u ON u."EndUserID" = p."EndUserID"
                  WHERE p."AffairID" = a."AffairID" AND u."DepartmentID" = p_DepartmentID)
    ORDER BY a."StartDate", a."CreateTime";
$$;

-- AffairAccess.UpdateComplete (ProcessAffairCompleteUpdate): complete or reopen the affair.
CREATE OR REPLACE FUNCTION "Affair_Complete"(p_AffairID text, p_IsComplete boolean, p_Modifier text, p_ModifyTime timestamp)
RETURNS void LANGUAGE sql AS $$
    UPDATE "Affair" SET "IsComplete" = p_IsComplete, "Modifier" = p_Modifier, "ModifyTime" = p_ModifyTime
    WHERE "AffairID" = p_AffairID;
$$;

-- ---------------------------------------------------------------------------------------------
-- Work logs. One "WorkLog" row per entry (Creator = the writer, WorkLogDate = the day it is for);
-- comments are "WorkLogOpinion" rows. A log whose CanModify is false can no longer be edited.
-- ---------------------------------------------------------------------------------------------

-- WorkLogAccess.Get (ProcessWorkLogFind): the log with its writer's name, avatar and gender.
DROP FUNCTION IF EXISTS "WorkLog_Select"(text);
CREATE OR REPLACE FUNCTION "WorkLog_Select"(p_WorkLogID text)
RETURNS TABLE ("WorkLogID" text, "WorkLogTitle" text, "WorkLogContent" text, "Creator" text, "CreateTime" timestamp,
    "ModifyTime" timestamp, "CanModify" boolean, "WorkLogDate" timestamp,
    "EndUserName" text, "ForeignName" text, "Avatar" text, "Gender" integer)
LANGUAGE sql STABLE AS $$
    SELECT w."WorkLogID", w."WorkLogTitle", w."WorkLogContent", w."Creator", w."CreateTime", w."ModifyTime",
        COALESCE(w."CanModify", false), w."WorkLogDate", u."EndUserName", u."ForeignName", u."Avatar", COALESCE(u."Gender", 0)
    FROM "WorkLog" w LEFT JOIN "EndUser" u ON u."EndUserID" = w."Creator"
    WHERE w."WorkLogID" = p_WorkLogID;
$$;

-- WorkLogAccess.Gets (ProcessWorkLogsFind): one writer's logs of the days from FromDate up to, not
-- including, ToDate (the calendar asks for a month as its first day and the next month's first day).
DROP FUNCTION IF EXISTS "WorkLogs_Select"(text, timestamp, timestamp);
CREATE OR REPLACE FUNCTION "WorkLogs_Select"(p_Creator text, p_FromDate timestamp, p_ToDate timestamp)
RETURNS SETOF "WorkLog" LANGUAGE sql STABLE AS $$
    SELECT * FROM "WorkLog" WHERE "Creator" = p_Creator AND "WorkLogDate" >= p_FromDate AND "WorkLogDate" < p_ToDate
    ORDER BY "WorkLogDate", "CreateTime";
$$;

-- WorkLogAccess.GetsByDepartment (ProcessWorkLogsFindByDepartment): the logs of the department's users
-- in the same range, with the writer's name.
DROP FUNCTION IF EXISTS "WorkLogs_Select_byDepartment"(text, timestamp, timestamp);
CREATE OR REPLACE FUNCTION "WorkLogs_Select_byDepartment"(p_DepartmentID text, p_FromDate timestamp, p_ToDate timestamp)
RETURNS TABLE ("WorkLogID" text, "WorkLogTitle" text, "WorkLogContent" text, "Creator" text, "CreateTime" timestamp,
    "ModifyTime" timestamp, "CanModify" boolean, "WorkLogDate" timestamp, "EndUserName" text, "ForeignName" text)
LANGUAGE sql STABLE AS $$
    SELECT w."WorkLogID", w."WorkLogTitle", w."WorkLogContent", w."Creator", w."CreateTime", w."ModifyTime",
        COALESCE(w."CanModify", false), w."WorkLogDate", u."EndUserName", u."ForeignName"
    FROM "WorkLog" w JOIN "EndUser" u ON u."EndUserID" = w."Creator"
    WHERE u."DepartmentID" = p_DepartmentID AND w."WorkLogDate" >= p_FromDate AND w."WorkLogDate" < p_ToDate
    ORDER BY w."WorkLogDate", u."EndUserName";
$$;

-- WorkLogOpinionAccess.Get (ProcessWorkLogOpinionFind): one comment with its writer's name, avatar and gender.
DROP FUNCTION IF EXISTS "WorkLogOpinion_Select"(text);
CREATE OR REPLACE FUNCTION "WorkLogOpinion_Select"(p_WorkLogOpinionID text)
RETURNS TABLE ("WorkLogOpinionID" text, "WorkLogID" text, "OpinionContent" text, "Creator" text, "CreateTime" timestamp,
    "ModifyTime" timestamp, "EndUserName" text, "ForeignName" text, "Avatar" text, "Gender" integer)
LANGUAGE sql STABLE AS $$
    SELECT o."WorkLogOpinionID", o."WorkLogID", o."OpinionContent", o."Creator", o."CreateTime", o."ModifyTime",
        u."EndUserName", u."ForeignName", COALESCE(u."Avatar", ''), COALESCE(u."Gender", 0)
    FROM "WorkLogOpinion" o LEFT JOIN "EndUser" u ON u."EndUserID" = o."Creator"
    WHERE o."WorkLogOpinionID" = p_WorkLogOpinionID;
$$;

-- WorkLogOpinionAccess.Gets (ProcessWorkLogOpinionsFind): a log's comments, oldest first, with their writers.
DROP FUNCTION IF EXISTS "WorkLogOpinions_Select"(text);
CREATE OR REPLACE FUNCTION "WorkLogOpinions_Select"(p_WorkLogID text)
RETURNS TABLE ("WorkLogOpinionID" text, "WorkLogID" text, "OpinionContent" text, "Creator" text, "CreateTime" timestamp,
    "ModifyTime" timestamp, "EndUserName" text, "ForeignName" text, "Avatar" text, "Gender" integer)
LANGUAGE sql STABLE AS $$
    SELECT o."WorkLogOpinionID", o."WorkLogID", o."OpinionContent", o."Creator", o."CreateTime", o."ModifyTime",
        u."EndUserName", u."ForeignName", COALESCE(u."Avatar", ''), COALESCE(u."Gender", 0)
    FROM "WorkLogOpinion" o LEFT JOIN "EndUser" u ON u."EndUserID" = o."Creator"
    WHERE o."WorkLogID" = p_WorkLogID ORDER BY o."CreateTime";
$$;

-- WorkLogOpinionAccess.Update (ProcessWorkLogOpinionModify). A new comment is stored whole and sets its
-- log's CanModify to LogCanModify (the reviewer may leave the log open for changes or close it).
-- Editing a comment (WorkLogOpinionEdit sends only its id, text and times) changes its text and modify
-- time; its log, writer and create time stay, and so does the log's CanModify.
CREATE OR REPLACE FUNCTION "WorkLogOpinion_Update"(p_WorkLogOpinionID text, p_WorkLogID text, p_OpinionContent text,
    p_Creator text, p_CreateTime timestamp, p_ModifyTime timestamp, p_LogCanModify boolean)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    IF EXISTS (SELECT 1 FROM "WorkLogOpinion" WHERE "WorkLogOpinionID" = p_WorkLogOpinionID) THEN
        UPDATE "WorkLogOpinion" SET "OpinionContent" = p_OpinionContent, "ModifyTime" = p_ModifyTime
        WHERE "WorkLogOpinionID" = p_WorkLogOpinionID;
    ELSE
        INSERT INTO "WorkLogOpinion" ("WorkLogOpinionID", "WorkLogID", "OpinionContent", "Creator", "CreateTime", "ModifyTime")
        VALUES (p_WorkLogOpinionID, p_WorkLogID, p_OpinionContent, p_Creator, p_CreateTime, p_ModifyTime);
        UPDATE "WorkLog" SET "CanModify" = COALESCE(p_LogCanModify, false) WHERE "WorkLogID" = p_WorkLogID;
    END IF;
END;
$$;
