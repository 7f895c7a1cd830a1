-- Generic CRUD functions of the finance area: X_Select / X_Select_byID (one row by its key),
-- X_Update (upsert of every column the Access class sends) and X_Delete. Only procedures whose
-- parameters are exactly columns of the entity's table are here, and only reads whose callers
-- (023 Process classes) read nothing but that table's columns. Everything else of the area
-- (searches, joins, status updates, list splitting) is left to the module's own functions; a
-- module file may CREATE OR REPLACE any of these with a richer body of the same signature.
-- Values bind by position, in the order the Access method builds its SqlParameter[] array.

SET search_path = public;

-- BankAccount_Delete: delete one BankAccount row by its key.
CREATE OR REPLACE FUNCTION "BankAccount_Delete"(p_BankAccountID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "BankAccount" WHERE "BankAccountID" = p_BankAccountID;
$$;

-- BankAccount_Update: upsert of one BankAccount row (the same call creates or modifies); the values arrive in the
-- order BankAccountAccess builds them.
CREATE OR REPLACE FUNCTION "BankAccount_Update"(p_BankAccountID text,
    p_AccountNumber text,
    p_DepositBank text,
    p_CustomerName text,
    p_Currency text,
    p_AccountBalance numeric,
    p_AccountStatus integer,
    p_Remark text,
    p_Creator text,
    p_CreateTime timestamp,
    p_Modifier text,
    p_ModifyTime timestamp,
    p_ParentID text,
    p_CorporateAccount boolean)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "BankAccount" ("BankAccountID", "AccountNumber", "DepositBank", "CustomerName", "Currency", "AccountBalance", "AccountStatus", "Remark", "Creator", "CreateTime", "Modifier", "ModifyTime", "ParentID", "CorporateAccount")
    VALUES (p_BankAccountID, p_AccountNumber, p_DepositBank, p_CustomerName, p_Currency, p_AccountBalance, p_AccountStatus, p_Remark, p_Creator, p_CreateTime, p_Modifier, p_ModifyTime, p_ParentID, p_CorporateAccount)
    ON CONFLICT ("BankAccountID") DO UPDATE SET
        "AccountNumber" = EXCLUDED."AccountNumber",
        "DepositBank" = EXCLUDED."DepositBank",
        "CustomerName" = EXCLUDED."CustomerName",
        "Currency" = EXCLUDED."Currency",
        "AccountBalance" = EXCLUDED."AccountBalance",
        "AccountStatus" = EXCLUDED."AccountStatus",
        "Remark" = EXCLUDED."Remark",
        "Creator" = EXCLUDED."Creator",
        "CreateTime" = EXCLUDED."CreateTime",
        "Modifier" = EXCLUDED."Modifier",
        "ModifyTime" = EXCLUDED."ModifyTime",
        "ParentID" = EXCLUDED."ParentID",
        "CorporateAccount" = EXCLUDED."CorporateAccount";
$$;

-- Company_Delete: delete one Company row by its key.
CREATE OR REPLACE FUNCTION "Company_Delete"(p_CompanyID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "Company" WHERE "CompanyID" = p_CompanyID;
$$;

-- MonthlySettlement_Delete: delete one MonthlySettlement row by its key.
CREATE OR REPLACE FUNCTION "MonthlySettlement_Delete"(p_MonthlySettlementID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "MonthlySettlement" WHERE "MonthlySettlementID" = p_MonthlySettlementID;
$$;

-- MonthlySettlement_Update: upsert of one MonthlySettlement row (the same call creates or modifies); the values arrive in the
-- order MonthlySettlementAccess builds them.
CREATE OR REPLACE FUNCTION "MonthlySettlement_Update"(p_MonthlySettlementID text,
    p_TargetMonth text,
    p_Income numeric,
    p_Expenditure numeric,
    p_Creator text,
    p_CreateTime timestamp)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "MonthlySettlement" ("MonthlySettlementID", "TargetMonth", "Income", "Expenditure", "Creator", "CreateTime")
    VALUES (p_MonthlySettlementID, p_TargetMonth, p_Income, p_Expenditure, p_Creator, p_CreateTime)
    ON CONFLICT ("MonthlySettlementID") DO UPDATE SET
        "TargetMonth" = EXCLUDED."TargetMonth",
        "Income" = EXCLUDED."Income",
        "Expenditure" = EXCLUDED."Expenditure",
        "Creator" = EXCLUDED."Creator",
        "CreateTime" = EXCLUDED."CreateTime";
$$;

-- Payment_Delete: delete one Payment row by its key.
CREATE OR REPLACE FUNCTION "Payment_Delete"(p_PaymentID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "Payment" WHERE "PaymentID" = p_PaymentID;
$$;

-- Receipt_Delete: delete one Receipt row by its key.
CREATE OR REPLACE FUNCTION "Receipt_Delete"(p_ReceiptID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "Receipt" WHERE "ReceiptID" = p_ReceiptID;
$$;

-- ===================================================================================================
-- Finance module: reads and status writes of bank accounts, statements, receipts, payments,
-- month-end and reports.
-- ===================================================================================================

-- BankAccount_Select (ProcessBankAccountFind): one account with its creator's and modifier's names
-- and the currency's texts.
CREATE OR REPLACE FUNCTION "BankAccount_Select"(p_BankAccountID text)
RETURNS TABLE ("BankAccountID" text, "AccountNumber" text, "DepositBank" text, "CustomerName" text,
    "Currency" text, "AccountBalance" numeric, "AccountStatus" integer, "Remark" text, "Creator" text,
    "CreateTime" timestamp, "Modifier" text, "ModifyTime" timestamp, "ParentID" text,
    "CorporateAccount" boolean, "CreatorName" text, "ModifierName" text, "DataValue1" text,
    "DataValue2" text, "DataValue3" text, "DataValue4" text, "DataValue5" text)
LANGUAGE sql STABLE AS $$
    SELECT b."BankAccountID", b."AccountNumber", b."DepositBank", b."CustomerName", b."Currency",
        COALESCE(b."AccountBalance", 0), b."AccountStatus", b."Remark", b."Creator",
        b."CreateTime", b."Modifier", COALESCE(b."ModifyTime", b."CreateTime"), b."ParentID",
        COALESCE(b."CorporateAccount", false), COALESCE(c."EndUserName", b."Creator"),
        COALESCE(m."EndUserName", b."Modifier"), d."DataValue1", d."DataValue2", d."DataValue3",
        d."DataValue4", d."DataValue5"
    FROM "BankAccount" b
    LEFT JOIN "EndUser" c ON c."EndUserID" = b."Creator"
    LEFT JOIN "EndUser" m ON m."EndUserID" = b."Modifier"
    LEFT JOIN "DataDictionary" d ON d."ID" = b."Currency"
    WHERE b."BankAccountID" = p_BankAccountID;
$$;

-- BankAccounts_Select (ProcessBankAccountsFind): the accounts of one owner (the company's own have
-- the empty GUID as ParentID), of one status (0: any); private (non-corporate) accounts only when
-- the caller's setting enables them. Currency texts come with each row.
CREATE OR REPLACE FUNCTION "BankAccounts_Select"(p_AccountStatus integer, p_ParentID text,
    p_EnablePrivateAccount boolean)
RETURNS TABLE ("BankAccountID" text, "AccountNumber" text, "DepositBank" text, "CustomerName" text,
    "Currency" text, "AccountBalance" numeric, "AccountStatus" integer, "Remark" text,
    "ParentID" text, "CorporateAccount" boolean, "DataValue1" text, "DataValue2" text,
    "DataValue3" text, "DataValue4" text, "DataValue5" text)
LANGUAGE sql STABLE AS $$
    SELECT b."BankAccountID", b."AccountNumber", b."DepositBank", b."CustomerName", b."Currency",
        COALESCE(b."AccountBalance", 0), b."AccountStatus", b."Remark", b."ParentID",
        COALESCE(b."CorporateAccount", false), d."DataValue1", d."DataValue2", d."DataValue3",
        d."DataValue4", d."DataValue5"
    FROM "BankAccount" b
    LEFT JOIN "DataDictionary" d ON d."ID" = b."Currency"
    WHERE (p_AccountStatus = 0 OR b."AccountStatus" = p_AccountStatus)
      AND COALESCE(b."ParentID", '00000000-0000-0000-0000-000000000000') = p_ParentID
      AND (p_EnablePrivateAccount OR COALESCE(b."CorporateAccount", false))
    ORDER BY b."AccountNumber";
$$;

-- Receipts_Select (ProcessReceiptsFind, the receipt list): receipts dated in [StartTime, EndTime) of
-- one status (0: any) and one income category ('' or NULL: any), with the payer's name (a customer's
-- or a staff member's, by CustomerClass), the category's texts and the creator's name.
CREATE OR REPLACE FUNCTION "Receipts_Select"(p_OrderStatus integer, p_StartTime timestamp,
    p_EndTime timestamp, p_IncomeCategory text)
RETURNS TABLE ("ReceiptID" text, "ReceiptNo" text, "ReceiptDate" timestamp, "Abstract" text,
    "Payer" text, "PayerName" text, "Amount" numeric, "IncomeCategory" text, "IncomeSubcategory" text,
    "OrderStatus" integer, "OriginalDocument" text, "CustomerClass" integer, "Creator" text,
    "CreatorName" text, "CreateTime" timestamp, "DataValue1" text, "DataValue2" text,
    "DataValue3" text, "DataValue4" text, "DataValue5" text)
LANGUAGE sql STABLE AS $$
    SELECT r."ReceiptID", r."ReceiptNo", r."ReceiptDate", r."_Abstract", r."Payer",
        COALESCE(c."CustomerName", s."EmployeeName", r."Payer"), COALESCE(r."Amount", 0),
        r."IncomeCategory", r."IncomeSubcategory", r."OrderStatus", COALESCE(r."OriginalDocument", 'N'),
        r."CustomerClass", r."Creator", COALESCE(u."EndUserName", r."Creator"), r."CreateTime",
        d."DataValue1", d."DataValue2", d."DataValue3", d."DataValue4", d."DataValue5"
    FROM "Receipt" r
    LEFT JOIN "Customer" c ON r."CustomerClass" = 3 AND c."CustomerID" = r."Payer"
    LEFT JOIN "Staff" s ON r."CustomerClass" = 2 AND s."StaffID" = r."Payer"
    LEFT JOIN "EndUser" u ON u."EndUserID" = r."Creator"
    LEFT JOIN "DataDictionary" d ON d."ID" = r."IncomeCategory"
    WHERE (p_OrderStatus = 0 OR r."OrderStatus" = p_OrderStatus)
      AND r."ReceiptDate" >= p_StartTime AND r."ReceiptDate" < p_EndTime
      AND (COALESCE(p_IncomeCategory, '') = '' OR r."IncomeCategory" = p_IncomeCategory)
    ORDER BY r."ReceiptDate" DESC, r."ReceiptNo" DESC;
$$;

-- SubDictionarys_Select (ProcessSubDictionarysFind, Functions.DropControlInitWithSubDictionaryID): the
-- sub-entries of one dictionary entry, in their order.
CREATE OR REPLACE FUNCTION "SubDictionarys_Select"(p_DataDictionaryID text)
RETURNS TABLE ("ID" text, "DataDictionaryID" text, "DataValue1" text, "DataValue2" text,
    "DataValue3" text, "DataValue4" text, "DataValue5" text, "SystemPreset" boolean,
    "DefaultValue" boolean, "Sequence" integer, "SystemCode" text)
LANGUAGE sql STABLE AS $$
    SELECT s."ID", s."DataDictionaryID", s."DataValue1", s."DataValue2", s."DataValue3", s."DataValue4",
        s."DataValue5", COALESCE(s."SystemPreset", false), COALESCE(s."DefaultValue", false),
        COALESCE(s."Sequence", 0), COALESCE(s."SystemCode", '')
    FROM "SubDictionary" s
    WHERE s."DataDictionaryID" = p_DataDictionaryID
    ORDER BY s."Sequence", s."DataValue1";
$$;

-- MonthlySettlement_Select_Latest (ProcessMonthlySettlementFindLatest, Functions.CheckMonthSettlementLimit):
-- the last settled month ('yyyy-MM'), with its creator's name.
CREATE OR REPLACE FUNCTION "MonthlySettlement_Select_Latest"()
RETURNS TABLE ("MonthlySettlementID" text, "TargetMonth" text, "Income" numeric, "Expenditure" numeric,
    "Creator" text, "CreatorName" text, "CreateTime" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT m."MonthlySettlementID", m."TargetMonth", COALESCE(m."Income", 0), COALESCE(m."Expenditure", 0),
        m."Creator", COALESCE(u."EndUserName", m."Creator"), COALESCE(m."CreateTime", now()::timestamp)
    FROM "MonthlySettlement" m
    LEFT JOIN "EndUser" u ON u."EndUserID" = m."Creator"
    ORDER BY m."TargetMonth" DESC
    LIMIT 1;
$$;

-- finance_month_closed: whether the date falls in or before the last settled month.
CREATE OR REPLACE FUNCTION finance_month_closed(p_Date timestamp)
RETURNS boolean LANGUAGE sql STABLE AS $$
    SELECT EXISTS (SELECT 1 FROM "MonthlySettlement" m
                   WHERE to_char(p_Date, 'YYYY-MM') <= m."TargetMonth");
$$;

-- BankStatement_Select_Latest (ProcessBankStatementFindLatest): the newest line of one account.
CREATE OR REPLACE FUNCTION "BankStatement_Select_Latest"(p_BankAccountID text)
RETURNS TABLE ("BankStatementID" text, "BankAccountID" text, "BusinessTime" timestamp, "BusinessType" text,
    "BusinessID" text, "Amount" numeric, "AccountAmount" numeric, "BankStatementType" boolean,
    "BankStatementStatus" boolean, "CreateTime" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT b."BankStatementID", b."BankAccountID", b."BusinessTime", b."BusinessType", b."BusinessID",
        b."Amount", b."AccountAmount", b."BankStatementType", b."BankStatementStatus", b."CreateTime"
    FROM "BankStatement" b
    WHERE b."BankAccountID" = p_BankAccountID
    ORDER BY b."CreateTime" DESC
    LIMIT 1;
$$;

-- finance_post_statement: writes one line of an account's cash journal (income when p_Income) and moves
-- the account's balance; returns the line's id.
CREATE OR REPLACE FUNCTION finance_post_statement(p_BankAccountID text, p_Amount numeric, p_Income boolean,
    p_BusinessType text, p_BusinessID text, p_BusinessTime timestamp, p_OtherSide text, p_Creator text)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
    v_id text := gen_random_uuid()::text;
    v_balance numeric;
BEGIN
    UPDATE "BankAccount"
       SET "AccountBalance" = COALESCE("AccountBalance", 0) + CASE WHEN p_Income THEN p_Amount ELSE -p_Amount END
     WHERE "BankAccountID" = p_BankAccountID
    RETURNING "AccountBalance" INTO v_balance;
    INSERT INTO "BankStatement" ("BankStatementID", "BankAccountID", "Amount", "AccountAmount",
        "BankStatementType", "BankStatementStatus", "BusinessType", "BusinessID", "BusinessTime",
        "OtherSide", "Creator", "CreateTime")
    VALUES (v_id, p_BankAccountID, p_Amount, COALESCE(v_balance, 0), p_Income, true, p_BusinessType,
        p_BusinessID, p_BusinessTime, p_OtherSide, p_Creator, clock_timestamp());
    RETURN v_id;
END;
$$;

-- finance_revoke_statement: marks a line revoked and takes its amount back out of the account's balance.
CREATE OR REPLACE FUNCTION finance_revoke_statement(p_BankStatementID text, p_Revoker text, p_RevokeTime timestamp)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    v_line "BankStatement"%ROWTYPE;
BEGIN
    SELECT * INTO v_line FROM "BankStatement"
     WHERE "BankStatementID" = p_BankStatementID AND COALESCE("BankStatementStatus", true);
    IF NOT FOUND THEN
        RETURN;
    END IF;
    UPDATE "BankStatement" SET "BankStatementStatus" = false, "Revoker" = p_Revoker, "RevokeTime" = p_RevokeTime
     WHERE "BankStatementID" = p_BankStatementID;
    UPDATE "BankAccount"
       SET "AccountBalance" = COALESCE("AccountBalance", 0)
           - CASE WHEN v_line."BankStatementType" THEN v_line."Amount" ELSE -v_line."Amount" END
     WHERE "BankAccountID" = v_line."BankAccountID";
END;
$$;

-- Receipt_Select (ProcessReceiptFind): one receipt with the names of its creator, auditor and cashier;
-- the dates it has not reached yet come as its creation time.
CREATE OR REPLACE FUNCTION "Receipt_Select"(p_ReceiptID text)
RETURNS TABLE ("ReceiptID" text, "ReceiptNo" text, "ReceiptDate" timestamp, "Abstract" text, "Payer" text,
    "Amount" numeric, "IncomeCategory" text, "IncomeSubcategory" text, "Remark" text, "OrderStatus" integer,
    "Creator" text, "CreatorName" text, "CreateTime" timestamp, "Audit" text, "AuditName" text,
    "AuditTime" timestamp, "AccountReceivable" text, "BankStatementID" text, "CustomerClass" integer,
    "OtherBankAccount" text, "OriginalDocument" text, "Cashier" text, "CashierName" text,
    "TransferTime" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT r."ReceiptID", r."ReceiptNo", COALESCE(r."ReceiptDate", r."CreateTime"), r."_Abstract", r."Payer",
        COALESCE(r."Amount", 0), r."IncomeCategory", r."IncomeSubcategory", r."Remark",
        COALESCE(r."OrderStatus", 0), r."Creator", COALESCE(c."EndUserName", r."Creator"),
        COALESCE(r."CreateTime", now()::timestamp), r."Audit", COALESCE(a."EndUserName", r."Audit", ''),
        COALESCE(r."AuditTime", r."CreateTime", now()::timestamp), r."AccountReceivable",
        COALESCE(r."BankStatementID", ''), COALESCE(r."CustomerClass", 0), r."OtherBankAccount",
        COALESCE(NULLIF(r."OriginalDocument", ''), 'N'), r."Cashier",
        COALESCE(k."EndUserName", r."Cashier", ''),
        COALESCE(r."TransferTime", r."CreateTime", now()::timestamp)
    FROM "Receipt" r
    LEFT JOIN "EndUser" c ON c."EndUserID" = r."Creator"
    LEFT JOIN "EndUser" a ON a."EndUserID" = r."Audit"
    LEFT JOIN "EndUser" k ON k."EndUserID" = r."Cashier"
    WHERE r."ReceiptID" = p_ReceiptID;
$$;

-- Receipt_Select_Latest (ProcessReceiptNoGet): the receipt with the highest number.
CREATE OR REPLACE FUNCTION "Receipt_Select_Latest"()
RETURNS TABLE ("ReceiptID" text, "ReceiptNo" text)
LANGUAGE sql STABLE AS $$
    SELECT r."ReceiptID", r."ReceiptNo" FROM "Receipt" r ORDER BY r."ReceiptNo" DESC NULLS LAST LIMIT 1;
$$;

-- Receipt_Select_byCode (ProcessReceiptNoGet): the receipt of one number.
CREATE OR REPLACE FUNCTION "Receipt_Select_byCode"(p_ReceiptNo text)
RETURNS TABLE ("ReceiptID" text, "ReceiptNo" text)
LANGUAGE sql STABLE AS $$
    SELECT r."ReceiptID", r."ReceiptNo" FROM "Receipt" r WHERE r."ReceiptNo" = p_ReceiptNo;
$$;

-- Receipt_Update (ProcessReceiptModify): saves a new receipt, or an existing one while it is a draft
-- (a final, audited or received receipt is not rewritten) and its date is not in a settled month.
CREATE OR REPLACE FUNCTION "Receipt_Update"(p_ReceiptID text, p_ReceiptNo text, p_ReceiptDate timestamp,
    p_Abstract text, p_Payer text, p_Amount numeric, p_IncomeCategory text, p_IncomeSubcategory text,
    p_Remark text, p_OrderStatus integer, p_Creator text, p_CreateTime timestamp, p_Audit text,
    p_AuditTime timestamp, p_AccountReceivable text, p_CustomerClass integer, p_OtherBankAccount text,
    p_OriginalDocument text, p_Cashier text, p_TransferTime timestamp)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    IF finance_month_closed(p_ReceiptDate) THEN
        RETURN;
    END IF;
    INSERT INTO "Receipt" ("ReceiptID", "ReceiptNo", "ReceiptDate", "_Abstract", "Payer", "Amount",
        "IncomeCategory", "IncomeSubcategory", "Remark", "OrderStatus", "Creator", "CreateTime",
        "AccountReceivable", "CustomerClass", "OtherBankAccount", "OriginalDocument")
    VALUES (p_ReceiptID, p_ReceiptNo, p_ReceiptDate, p_Abstract, p_Payer, p_Amount, p_IncomeCategory,
        p_IncomeSubcategory, p_Remark, p_OrderStatus, p_Creator, p_CreateTime, p_AccountReceivable,
        p_CustomerClass, p_OtherBankAccount, p_OriginalDocument)
    ON CONFLICT ("ReceiptID") DO UPDATE SET
        "ReceiptDate" = EXCLUDED."ReceiptDate", "_Abstract" = EXCLUDED."_Abstract",
        "Payer" = EXCLUDED."Payer", "Amount" = EXCLUDED."Amount",
        "IncomeCategory" = EXCLUDED."IncomeCategory", "IncomeSubcategory" = EXCLUDED."IncomeSubcategory",
        "Remark" = EXCLUDED."Remark", "OrderStatus" = EXCLUDED."OrderStatus",
        "AccountReceivable" = EXCLUDED."AccountReceivable", "CustomerClass" = EXCLUDED."CustomerClass",
        "OtherBankAccount" = EXCLUDED."OtherBankAccount", "OriginalDocument" = EXCLUDED."OriginalDocument"
    WHERE "Receipt"."OrderStatus" = 1;
END;
$$;

-- Receipt_UpdateAudit (ProcessReceiptModifyAudit): audits a final receipt (3), or takes an audited one
-- back to final (2); other steps are refused.
CREATE OR REPLACE FUNCTION "Receipt_UpdateAudit"(p_ReceiptID text, p_AuditStatus integer, p_Audit text,
    p_AuditTime timestamp)
RETURNS void LANGUAGE sql AS $$
    UPDATE "Receipt" SET "OrderStatus" = p_AuditStatus, "Audit" = p_Audit, "AuditTime" = p_AuditTime
    WHERE "ReceiptID" = p_ReceiptID
      AND ((p_AuditStatus = 3 AND "OrderStatus" = 2) OR (p_AuditStatus = 2 AND "OrderStatus" = 3))
      AND NOT finance_month_closed("ReceiptDate");
$$;

-- Receipt_UpdateToDraft (ProcessReceiptModifyToDraft): takes a final receipt back to draft.
CREATE OR REPLACE FUNCTION "Receipt_UpdateToDraft"(p_ReceiptID text)
RETURNS void LANGUAGE sql AS $$
    UPDATE "Receipt" SET "OrderStatus" = 1
    WHERE "ReceiptID" = p_ReceiptID AND "OrderStatus" = 2 AND NOT finance_month_closed("ReceiptDate");
$$;

-- Receipt_UpdateReceiving (ProcessReceiptModifyReceiving): receiving (5) an audited receipt writes an
-- income line into the receiving account's journal, raises its balance and keeps the line's id on the
-- receipt; the undo (3) of a received receipt revokes that line (the page allows it only while the line
-- is the account's latest) and takes the amount back out. The payer's name goes to the line's other side.
CREATE OR REPLACE FUNCTION "Receipt_UpdateReceiving"(p_ReceiptID text, p_OrderStatus integer, p_Cashier text,
    p_TransferTime timestamp, p_AccountReceivable text, p_Amount numeric, p_ReceiptDate timestamp,
    p_BankStatementID text, p_Payer text)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    v_receipt "Receipt"%ROWTYPE;
    v_line text;
BEGIN
    SELECT * INTO v_receipt FROM "Receipt" WHERE "ReceiptID" = p_ReceiptID FOR UPDATE;
    IF NOT FOUND OR finance_month_closed(v_receipt."ReceiptDate") THEN
        RETURN;
    END IF;
    IF p_OrderStatus = 5 AND v_receipt."OrderStatus" = 3 THEN
        v_line := finance_post_statement(v_receipt."AccountReceivable", v_receipt."Amount", true, 'REC',
            p_ReceiptID, p_TransferTime, p_Payer, p_Cashier);
        UPDATE "Receipt" SET "OrderStatus" = 5, "Cashier" = p_Cashier, "TransferTime" = p_TransferTime,
            "BankStatementID" = v_line
        WHERE "ReceiptID" = p_ReceiptID;
    ELSIF p_OrderStatus = 3 AND v_receipt."OrderStatus" = 5
          AND lower(COALESCE(v_receipt."BankStatementID", '')) = lower(COALESCE(p_BankStatementID, '')) THEN
        PERFORM finance_revoke_statement(v_receipt."BankStatementID", p_Cashier, p_TransferTime);
        UPDATE "Receipt" SET "OrderStatus" = 3, "Cashier" = NULL, "TransferTime" = NULL,
            "BankStatementID" = NULL
        WHERE "ReceiptID" = p_ReceiptID;
    END IF;
END;
$$;

-- Payment_Select (ProcessPaymentFind): one payment with the names of its creator, auditor and cashier;
-- the dates it has not reached yet come as its creation time.
CREATE OR REPLACE FUNCTION "Payment_Select"(p_PaymentID text)
RETURNS TABLE ("PaymentID" text, "PaymentNo" text, "PaymentDate" timestamp, "Abstract" text, "OtherSide" text,
    "Amount" numeric, "ExpenditureCategory" text, "ExpenditureSubcategory" text, "Remark" text,
    "OrderStatus" integer, "Creator" text, "CreatorName" text, "CreateTime" timestamp, "Audit" text,
    "AuditName" text, "AuditTime" timestamp, "PaymentAccount" text, "BankStatementID" text,
    "CustomerClass" integer, "OtherBankAccount" text, "OriginalDocument" text, "Cashier" text,
    "CashierName" text, "TransferTime" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT p."PaymentID", p."PaymentNo", COALESCE(p."PaymentDate", p."CreateTime"), p."_Abstract", p."OtherSide",
        COALESCE(p."Amount", 0), p."ExpenditureCategory", p."ExpenditureSubcategory", p."Remark",
        COALESCE(p."OrderStatus", 1), p."Creator", COALESCE(c."EndUserName", p."Creator"),
        COALESCE(p."CreateTime", now()::timestamp), p."Audit", COALESCE(a."EndUserName", p."Audit", ''),
        COALESCE(p."AuditTime", p."CreateTime", now()::timestamp), p."PaymentAccount",
        COALESCE(p."BankStatementID", ''), COALESCE(p."CustomerClass", 0), p."OtherBankAccount",
        COALESCE(NULLIF(p."OriginalDocument", ''), 'N'), p."Cashier", COALESCE(k."EndUserName", p."Cashier", ''),
        COALESCE(p."TransferTime", p."CreateTime", now()::timestamp)
    FROM "Payment" p
    LEFT JOIN "EndUser" c ON c."EndUserID" = p."Creator"
    LEFT JOIN "EndUser" a ON a."EndUserID" = p."Audit"
    LEFT JOIN "EndUser" k ON k."EndUserID" = p."Cashier"
    WHERE p."PaymentID" = p_PaymentID;
$$;

-- Payment_Select_Latest, Payment_Select_byCode (ProcessPaymentNoGet): the highest number; one number.
CREATE OR REPLACE FUNCTION "Payment_Select_Latest"()
RETURNS TABLE ("PaymentID" text, "PaymentNo" text)
LANGUAGE sql STABLE AS $$
    SELECT p."PaymentID", p."PaymentNo" FROM "Payment" p ORDER BY p."PaymentNo" DESC NULLS LAST LIMIT 1;
$$;

CREATE OR REPLACE FUNCTION "Payment_Select_byCode"(p_PaymentNo text)
RETURNS TABLE ("PaymentID" text, "PaymentNo" text)
LANGUAGE sql STABLE AS $$
    SELECT p."PaymentID", p."PaymentNo" FROM "Payment" p WHERE p."PaymentNo" = p_PaymentNo;
$$;

-- Payment_Update (ProcessPaymentModify): saves a new payment, or an existing one while it is a draft,
-- when its date is not in a settled month.
CREATE OR REPLACE FUNCTION "Payment_Update"(p_PaymentID text, p_PaymentNo text, p_PaymentDate timestamp,
    p_Abstract text, p_OtherSide text, p_Amount numeric, p_ExpenditureCategory text,
    p_ExpenditureSubcategory text, p_Remark text, p_OrderStatus integer, p_Creator text,
    p_CreateTime timestamp, p_Audit text, p_AuditTime timestamp, p_PaymentAccount text,
    p_CustomerClass integer, p_OtherBankAccount text, p_OriginalDocument text, p_Cashier text,
    p_TransferTime timestamp)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    IF finance_month_closed(p_PaymentDate) THEN
        RETURN;
    END IF;
    INSERT INTO "Payment" ("PaymentID", "PaymentNo", "PaymentDate", "_Abstract", "OtherSide", "Amount",
        "ExpenditureCategory", "ExpenditureSubcategory", "Remark", "OrderStatus", "Creator", "CreateTime",
        "PaymentAccount", "CustomerClass", "OtherBankAccount", "OriginalDocument")
    VALUES (p_PaymentID, p_PaymentNo, p_PaymentDate, p_Abstract, p_OtherSide, p_Amount, p_ExpenditureCategory,
        p_ExpenditureSubcategory, p_Remark, p_OrderStatus, p_Creator, p_CreateTime, p_PaymentAccount,
        p_CustomerClass, p_OtherBankAccount, p_OriginalDocument)
    ON CONFLICT ("PaymentID") DO UPDATE SET
        "PaymentDate" = EXCLUDED."PaymentDate", "_Abstract" = EXCLUDED."_Abstract",
        "OtherSide" = EXCLUDED."OtherSide", "Amount" = EXCLUDED."Amount",
        "ExpenditureCategory" = EXCLUDED."ExpenditureCategory",
        "ExpenditureSubcategory" = EXCLUDED."ExpenditureSubcategory", "Remark" = EXCLUDED."Remark",
        "OrderStatus" = EXCLUDED."OrderStatus", "PaymentAccount" = EXCLUDED."PaymentAccount",
        "CustomerClass" = EXCLUDED."CustomerClass", "OtherBankAccount" = EXCLUDED."OtherBankAccount",
        "OriginalDocument" = EXCLUDED."OriginalDocument"
    WHERE "Payment"."OrderStatus" = 1;
END;
$$;

-- Payment_UpdateAudit (ProcessPaymentModifyAudit): audits a final payment (3), or takes an audited one
-- back to final (2); other steps are refused.
CREATE OR REPLACE FUNCTION "Payment_UpdateAudit"(p_PaymentID text, p_AuditStatus integer, p_Audit text,
    p_AuditTime timestamp)
RETURNS void LANGUAGE sql AS $$
    UPDATE "Payment" SET "OrderStatus" = p_AuditStatus, "Audit" = p_Audit, "AuditTime" = p_AuditTime
    WHERE "PaymentID" = p_PaymentID
      AND ((p_AuditStatus = 3 AND "OrderStatus" = 2) OR (p_AuditStatus = 2 AND "OrderStatus" = 3))
      AND NOT finance_month_closed("PaymentDate");
$$;

-- Payment_UpdateToDraft (ProcessPaymentModifyToDraft): takes a final payment back to draft.
CREATE OR REPLACE FUNCTION "Payment_UpdateToDraft"(p_PaymentID text)
RETURNS void LANGUAGE sql AS $$
    UPDATE "Payment" SET "OrderStatus" = 1
    WHERE "PaymentID" = p_PaymentID AND "OrderStatus" = 2 AND NOT finance_month_closed("PaymentDate");
$$;

-- Payment_UpdatePayment (ProcessPaymentModifyPayment): paying (6) an audited payment writes an
-- expenditure line into the paying account's journal, lowers its balance and keeps the line's id on
-- the payment; revoking (3, payable) a paid one revokes that line (the page allows it only while the
-- line is the account's latest) and puts the amount back. The payee's name goes to the line's other side.
CREATE OR REPLACE FUNCTION "Payment_UpdatePayment"(p_PaymentID text, p_OrderStatus integer, p_Cashier text,
    p_TransferTime timestamp, p_PaymentAccount text, p_Amount numeric, p_PaymentDate timestamp,
    p_BankStatementID text, p_OtherSide text)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    v_payment "Payment"%ROWTYPE;
    v_line text;
BEGIN
    SELECT * INTO v_payment FROM "Payment" WHERE "PaymentID" = p_PaymentID FOR UPDATE;
    IF NOT FOUND OR finance_month_closed(v_payment."PaymentDate") THEN
        RETURN;
    END IF;
    IF p_OrderStatus = 6 AND v_payment."OrderStatus" = 3 THEN
        v_line := finance_post_statement(v_payment."PaymentAccount", v_payment."Amount", false, 'PAY',
            p_PaymentID, p_TransferTime, p_OtherSide, p_Cashier);
        UPDATE "Payment" SET "OrderStatus" = 6, "Cashier" = p_Cashier, "TransferTime" = p_TransferTime,
            "BankStatementID" = v_line
        WHERE "PaymentID" = p_PaymentID;
    ELSIF p_OrderStatus = 3 AND v_payment."OrderStatus" = 6
          AND lower(COALESCE(v_payment."BankStatementID", '')) = lower(COALESCE(p_BankStatementID, '')) THEN
        PERFORM finance_revoke_statement(v_payment."BankStatementID", p_Cashier, p_TransferTime);
        UPDATE "Payment" SET "OrderStatus" = 3, "Cashier" = NULL, "TransferTime" = NULL, "BankStatementID" = NULL
        WHERE "PaymentID" = p_PaymentID;
    END IF;
END;
$$;

-- Payments_Select (ProcessPaymentsFind, the payment list): payments dated in [StartTime, EndTime) of
-- one status (0: any) and one expenditure category ('' or NULL: any), with the payee's name (a
-- supplier's (CustomerClass 1) or a staff member's (2)), the category's texts and the creator's name.
CREATE OR REPLACE FUNCTION "Payments_Select"(p_OrderStatus integer, p_StartTime timestamp,
    p_EndTime timestamp, p_ExpenditureCategory text)
RETURNS TABLE ("PaymentID" text, "PaymentNo" text, "PaymentDate" timestamp, "Abstract" text,
    "OtherSide" text, "OtherSideName" text, "Amount" numeric, "ExpenditureCategory" text,
    "ExpenditureSubcategory" text, "OrderStatus" integer, "OriginalDocument" text, "CustomerClass" integer,
    "Creator" text, "CreatorName" text, "CreateTime" timestamp, "DataValue1" text, "DataValue2" text,
    "DataValue3" text, "DataValue4" text, "DataValue5" text)
LANGUAGE sql STABLE AS $$
    SELECT p."PaymentID", p."PaymentNo", p."PaymentDate", p."_Abstract", p."OtherSide",
        COALESCE(c."CustomerName", s."EmployeeName", p."OtherSide"), COALESCE(p."Amount", 0),
        p."ExpenditureCategory", p."ExpenditureSubcategory", p."OrderStatus",
        COALESCE(NULLIF(p."OriginalDocument", ''), 'N'), p."CustomerClass", p."Creator",
        COALESCE(u."EndUserName", p."Creator"), p."CreateTime",
        d."DataValue1", d."DataValue2", d."DataValue3", d."DataValue4", d."DataValue5"
    FROM "Payment" p
    LEFT JOIN "Customer" c ON p."CustomerClass" = 1 AND c."CustomerID" = p."OtherSide"
    LEFT JOIN "Staff" s ON p."CustomerClass" = 2 AND s."StaffID" = p."OtherSide"
    LEFT JOIN "EndUser" u ON u."EndUserID" = p."Creator"
    LEFT JOIN "DataDictionary" d ON d."ID" = p."ExpenditureCategory"
    WHERE (p_OrderStatus = 0 OR p."OrderStatus" = p_OrderStatus)
      AND p."PaymentDate" >= p_StartTime AND p."PaymentDate" < p_EndTime
      AND (COALESCE(p_ExpenditureCategory, '') = '' OR p."ExpenditureCategory" = p_ExpenditureCategory)
    ORDER BY p."PaymentDate" DESC, p."PaymentNo" DESC;
$$;

-- BankStatements_Select (ProcessBankStatementsFind, the cash journal): the lines of one account written
-- between FromDate and ToDate (both ends included), oldest first.
CREATE OR REPLACE FUNCTION "BankStatements_Select"(p_BankAccountID text, p_FromDate timestamp, p_ToDate timestamp)
RETURNS TABLE ("BankStatementID" text, "BankAccountID" text, "BusinessTime" timestamp, "BusinessType" text,
    "BusinessID" text, "Amount" numeric, "AccountAmount" numeric, "BankStatementType" boolean,
    "BankStatementStatus" boolean, "OtherSide" text, "Creator" text, "CreateTime" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT b."BankStatementID", b."BankAccountID", b."BusinessTime", b."BusinessType", b."BusinessID",
        COALESCE(b."Amount", 0), COALESCE(b."AccountAmount", 0), COALESCE(b."BankStatementType", false),
        COALESCE(b."BankStatementStatus", false), COALESCE(b."OtherSide", ''), b."Creator", b."CreateTime"
    FROM "BankStatement" b
    WHERE b."BankAccountID" = p_BankAccountID
      AND b."CreateTime" >= p_FromDate AND b."CreateTime" <= p_ToDate
    ORDER BY b."CreateTime";
$$;

-- BankStatement_Select (ProcessBankStatementFind, BankStatementEdit): one line with the names of its
-- creator and revoker; a line never revoked gives its creation time as RevokeTime.
CREATE OR REPLACE FUNCTION "BankStatement_Select"(p_BankStatementID text)
RETURNS TABLE ("BankStatementID" text, "BankAccountID" text, "BusinessTime" timestamp, "BusinessType" text,
    "BusinessID" text, "Amount" numeric, "AccountAmount" numeric, "BankStatementType" boolean,
    "BankStatementStatus" boolean, "OtherSide" text, "Creator" text, "CreatorName" text,
    "CreateTime" timestamp, "Revoker" text, "RevokerName" text, "RevokeTime" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT b."BankStatementID", b."BankAccountID", COALESCE(b."BusinessTime", b."CreateTime"), b."BusinessType",
        b."BusinessID", COALESCE(b."Amount", 0), COALESCE(b."AccountAmount", 0),
        COALESCE(b."BankStatementType", false), COALESCE(b."BankStatementStatus", false),
        COALESCE(b."OtherSide", ''), b."Creator", COALESCE(c."EndUserName", b."Creator", ''),
        COALESCE(b."CreateTime", now()::timestamp), b."Revoker", COALESCE(r."EndUserName", b."Revoker", ''),
        COALESCE(b."RevokeTime", b."CreateTime", now()::timestamp)
    FROM "BankStatement" b
    LEFT JOIN "EndUser" c ON c."EndUserID" = b."Creator"
    LEFT JOIN "EndUser" r ON r."EndUserID" = b."Revoker"
    WHERE b."BankStatementID" = p_BankStatementID;
$$;

-- MonthlySettlement_Select (ProcessMonthlySettlementFind, MonthlySettlementEdit): one settled month with
-- its creator's name.
CREATE OR REPLACE FUNCTION "MonthlySettlement_Select"(p_MonthlySettlementID text)
RETURNS TABLE ("MonthlySettlementID" text, "TargetMonth" text, "Income" numeric, "Expenditure" numeric,
    "Creator" text, "CreatorName" text, "CreateTime" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT m."MonthlySettlementID", m."TargetMonth", COALESCE(m."Income", 0), COALESCE(m."Expenditure", 0),
        m."Creator", COALESCE(u."EndUserName", m."Creator"), COALESCE(m."CreateTime", now()::timestamp)
    FROM "MonthlySettlement" m
    LEFT JOIN "EndUser" u ON u."EndUserID" = m."Creator"
    WHERE m."MonthlySettlementID" = p_MonthlySettlementID;
$$;

-- MonthlySettlements_Select (ProcessMonthlySettlementsFind, the settlement list): every settled month,
-- the latest first.
CREATE OR REPLACE FUNCTION "MonthlySettlements_Select"()
RETURNS TABLE ("MonthlySettlementID" text, "TargetMonth" text, "Income" numeric, "Expenditure" numeric,
    "Creator" text, "CreatorName" text, "CreateTime" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT m."MonthlySettlementID", m."TargetMonth", COALESCE(m."Income", 0), COALESCE(m."Expenditure", 0),
        m."Creator", COALESCE(u."EndUserName", m."Creator"), COALESCE(m."CreateTime", now()::timestamp)
    FROM "MonthlySettlement" m
    LEFT JOIN "EndUser" u ON u."EndUserID" = m."Creator"
    ORDER BY m."TargetMonth" DESC;
$$;

-- MonthlySettlements_Select with four conditions (ProcessMonthlySettlementFind through
-- MonthlySettlementSearchAccess, the search of CRM/MonthlySettlementList.aspx): the settled months
-- ('yyyy-MM') from the month of the first date to the month of the second, whose creator's name holds
-- the given text (whatever its case); an empty condition is left out. No settlement records a check
-- result (a month is saved only once its checks pass), so a non-empty check result matches none. The
-- columns are those the list's grid binds: the month, its creator's name and its profit; the criterion,
-- sales target and completed rate, which a settlement does not hold, and the check result stay empty.
CREATE OR REPLACE FUNCTION "MonthlySettlements_Select"(p_CreateDateFrom text, p_CreateDateTo text,
    p_CreateUser text, p_CheckResult text)
RETURNS TABLE ("MonthlySettlementID" text, "Month" text, "citerioncal" text, "SalesSum" numeric,
    "SalesPercentageComplete" text, "Profit" numeric, "UserName" text, "DataName" text)
LANGUAGE sql STABLE AS $$
    SELECT m."MonthlySettlementID", m."TargetMonth", NULL::text, NULL::numeric, NULL::text,
        COALESCE(m."Income", 0) - COALESCE(m."Expenditure", 0), COALESCE(u."EndUserName", m."Creator"), NULL::text
    FROM "MonthlySettlement" m
    LEFT JOIN "EndUser" u ON u."EndUserID" = m."Creator"
    WHERE (COALESCE(p_CreateDateFrom, '') = '' OR m."TargetMonth" >= left(p_CreateDateFrom, 7))
      AND (COALESCE(p_CreateDateTo, '') = '' OR m."TargetMonth" <= left(p_CreateDateTo, 7))
      AND (COALESCE(p_CreateUser, '') = '' OR COALESCE(u."EndUserName", m."Creator", '') ILIKE '%' || p_CreateUser || '%')
      AND COALESCE(p_CheckResult, '') = ''
    ORDER BY m."TargetMonth" DESC;
$$;

-- MonthlySettlements_Select_byYear (ProcessMonthlySettlementsFindbyYear, the report's yearly profit chart):
-- the settled months summed by year ("TargetMonth" holds the year), the latest year first.
DROP FUNCTION IF EXISTS "MonthlySettlements_Select_byYear"();
CREATE OR REPLACE FUNCTION "MonthlySettlements_Select_byYear"()
RETURNS TABLE ("TargetMonth" text, "Income" numeric, "Expenditure" numeric)
LANGUAGE sql STABLE AS $$
    SELECT left(m."TargetMonth", 4), sum(COALESCE(m."Income", 0)), sum(COALESCE(m."Expenditure", 0))
    FROM "MonthlySettlement" m
    GROUP BY left(m."TargetMonth", 4)
    ORDER BY left(m."TargetMonth", 4) DESC;
$$;

-- MonthlySettlement_Select_FirstMonth (ProcessMonthlySettlementFindFirstMonth): the earliest date of the
-- receipts, payments and sales receipts (NULL where there are none), for the first month to settle.
CREATE OR REPLACE FUNCTION "MonthlySettlement_Select_FirstMonth"()
RETURNS TABLE ("Date_Receipt" timestamp, "Date_Payment" timestamp, "Date_SalesReceipt" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT (SELECT min("ReceiptDate") FROM "Receipt"), (SELECT min("PaymentDate") FROM "Payment"),
        (SELECT min("ReceiptDate") FROM "SalesReceipt");
$$;

-- MonthlySettlement_Check (ProcessMonthlySettlementCheck): the documents of [StartTime, EndTime) not yet
-- finished, which keep the month from being settled: receipts and sales receipts not received,
-- payments not paid, salaries of the month not paid.
CREATE OR REPLACE FUNCTION "MonthlySettlement_Check"(p_StartTime timestamp, p_EndTime timestamp)
RETURNS TABLE ("Count_Receipt" bigint, "Count_Payment" bigint, "Count_SalesReceipt" bigint, "Count_Salary" bigint)
LANGUAGE sql STABLE AS $$
    SELECT
        (SELECT count(*) FROM "Receipt" WHERE "ReceiptDate" >= p_StartTime AND "ReceiptDate" < p_EndTime
            AND COALESCE("OrderStatus", 0) <> 5),
        (SELECT count(*) FROM "Payment" WHERE "PaymentDate" >= p_StartTime AND "PaymentDate" < p_EndTime
            AND COALESCE("OrderStatus", 0) <> 6),
        (SELECT count(*) FROM "SalesReceipt" WHERE "ReceiptDate" >= p_StartTime AND "ReceiptDate" < p_EndTime
            AND COALESCE("OrderStatus", 0) <> 5),
        (SELECT count(*) FROM "Salary" WHERE NOT COALESCE("PaymentStatus", false)
            AND (("PaymentDate" >= p_StartTime AND "PaymentDate" < p_EndTime)
                 OR ("PaymentDate" IS NULL AND "SalaryMonth" = to_char(p_StartTime, 'YYYY-MM'))));
$$;

-- finance_report_account: whether a document's account counts in a report: the one chosen account (''
-- or NULL: every account), a private (non-corporate) account only while the setting enables them.
CREATE OR REPLACE FUNCTION finance_report_account(p_Account text, p_BankAccountID text, p_EnablePrivateAccount boolean)
RETURNS boolean LANGUAGE sql STABLE AS $$
    SELECT (COALESCE(p_BankAccountID, '') = '' OR p_Account = p_BankAccountID)
       AND (COALESCE(p_EnablePrivateAccount, false)
            OR EXISTS (SELECT 1 FROM "BankAccount" b WHERE b."BankAccountID" = p_Account AND COALESCE(b."CorporateAccount", false)));
$$;

-- finance_income: the money received in [StartTime, EndTime) (month-end passes the next month's first
-- day, the report its last second): received receipts (5) and sales receipts (5),
-- by the document's date.
CREATE OR REPLACE FUNCTION finance_income(p_StartTime timestamp, p_EndTime timestamp, p_BankAccountID text,
    p_EnablePrivateAccount boolean)
RETURNS TABLE ("DocumentType" text, "DocumentID" text, "DocumentNo" text, "DocumentDate" timestamp,
    "Category" text, "Subcategory" text, "Account" text, "OtherSide" text, "Abstract" text, "Amount" numeric)
LANGUAGE sql STABLE AS $$
    SELECT 'REC', r."ReceiptID", r."ReceiptNo", r."ReceiptDate", r."IncomeCategory", r."IncomeSubcategory",
        r."AccountReceivable", COALESCE(c."CustomerName", s."EmployeeName", r."Payer"), r."_Abstract", COALESCE(r."Amount", 0)
    FROM "Receipt" r
    LEFT JOIN "Customer" c ON r."CustomerClass" = 3 AND c."CustomerID" = r."Payer"
    LEFT JOIN "Staff" s ON r."CustomerClass" = 2 AND s."StaffID" = r."Payer"
    WHERE r."OrderStatus" = 5 AND r."ReceiptDate" >= p_StartTime AND r."ReceiptDate" < p_EndTime
      AND finance_report_account(r."AccountReceivable", p_BankAccountID, p_EnablePrivateAccount)
    UNION ALL
    SELECT 'SREC', r."SalesReceiptID", r."SalesReceiptID", r."ReceiptDate", r."IncomeCategory", r."IncomeSubcategory",
        r."AccountReceivable", '', COALESCE(r."_Abstract", r."Abstract"), COALESCE(r."Amount", 0)
    FROM "SalesReceipt" r
    WHERE r."OrderStatus" = 5 AND r."ReceiptDate" >= p_StartTime AND r."ReceiptDate" < p_EndTime
      AND finance_report_account(r."AccountReceivable", p_BankAccountID, p_EnablePrivateAccount);
$$;

-- finance_expenditure: the money paid out in [StartTime, EndTime): paid payments (6) by their date and
-- paid salaries (their real wages) by their payment date.
CREATE OR REPLACE FUNCTION finance_expenditure(p_StartTime timestamp, p_EndTime timestamp, p_BankAccountID text,
    p_EnablePrivateAccount boolean)
RETURNS TABLE ("DocumentType" text, "DocumentID" text, "DocumentNo" text, "DocumentDate" timestamp,
    "Category" text, "Subcategory" text, "Account" text, "OtherSide" text, "Abstract" text, "Amount" numeric)
LANGUAGE sql STABLE AS $$
    SELECT 'PAY', p."PaymentID", p."PaymentNo", p."PaymentDate", p."ExpenditureCategory", p."ExpenditureSubcategory",
        p."PaymentAccount", COALESCE(c."CustomerName", s."EmployeeName", p."OtherSide"), p."_Abstract", COALESCE(p."Amount", 0)
    FROM "Payment" p
    LEFT JOIN "Customer" c ON p."CustomerClass" = 1 AND c."CustomerID" = p."OtherSide"
    LEFT JOIN "Staff" s ON p."CustomerClass" = 2 AND s."StaffID" = p."OtherSide"
    WHERE p."OrderStatus" = 6 AND p."PaymentDate" >= p_StartTime AND p."PaymentDate" < p_EndTime
      AND finance_report_account(p."PaymentAccount", p_BankAccountID, p_EnablePrivateAccount)
    UNION ALL
    SELECT 'SAL', y."SalaryID", y."SalaryMonth", y."PaymentDate", y."ExpenditureCategory", y."ExpenditureSubcategory",
        y."PaymentAccount", COALESCE(s."EmployeeName", ''), y."Remark", COALESCE(y."RealWages", 0)
    FROM "Salary" y
    LEFT JOIN "Staff" s ON s."StaffID" = y."StaffID"
    WHERE COALESCE(y."PaymentStatus", false) AND y."PaymentDate" >= p_StartTime AND y."PaymentDate" < p_EndTime
      AND finance_report_account(y."PaymentAccount", p_BankAccountID, p_EnablePrivateAccount);
$$;

-- Reports_F_1_2 (ProcessReportsFindF12, the report's income; month-end's income): the income of the
-- period summed by category ("id") and sub-category, with their texts, ordered by category.
CREATE OR REPLACE FUNCTION "Reports_F_1_2"(p_StartTime timestamp, p_EndTime timestamp, p_BankAccountID text,
    p_EnablePrivateAccount boolean)
RETURNS TABLE ("id" text, "DataValue1" text, "DataValue2" text, "DataValue3" text, "DataValue4" text,
    "DataValue5" text, "IncomeSubcategory" text, "sDataValue1" text, "sDataValue2" text, "sDataValue3" text,
    "sDataValue4" text, "sDataValue5" text, "Amount" numeric)
LANGUAGE sql STABLE AS $$
    SELECT COALESCE(i."Category", ''), d."DataValue1", d."DataValue2", d."DataValue3", d."DataValue4", d."DataValue5",
        COALESCE(i."Subcategory", ''), s."DataValue1", s."DataValue2", s."DataValue3", s."DataValue4", s."DataValue5",
        sum(i."Amount")
    FROM finance_income(p_StartTime, p_EndTime, p_BankAccountID, p_EnablePrivateAccount) i
    LEFT JOIN "DataDictionary" d ON d."ID" = i."Category"
    LEFT JOIN "SubDictionary" s ON s."ID" = i."Subcategory"
    GROUP BY i."Category", d."DataValue1", d."DataValue2", d."DataValue3", d."DataValue4", d."DataValue5",
        i."Subcategory", s."DataValue1", s."DataValue2", s."DataValue3", s."DataValue4", s."DataValue5"
    ORDER BY COALESCE(i."Category", ''), COALESCE(i."Subcategory", '');
$$;

-- Reports_F_1_3 (ProcessReportsFindF13, the report's expenditure; month-end's expenditure): the
-- expenditure of the period summed by category ("id") and sub-category, ordered by category.
CREATE OR REPLACE FUNCTION "Reports_F_1_3"(p_StartTime timestamp, p_EndTime timestamp, p_BankAccountID text,
    p_EnablePrivateAccount boolean)
RETURNS TABLE ("id" text, "DataValue1" text, "DataValue2" text, "DataValue3" text, "DataValue4" text,
    "DataValue5" text, "ExpenditureSubcategory" text, "sDataValue1" text, "sDataValue2" text, "sDataValue3" text,
    "sDataValue4" text, "sDataValue5" text, "Amount" numeric)
LANGUAGE sql STABLE AS $$
    SELECT COALESCE(e."Category", ''), d."DataValue1", d."DataValue2", d."DataValue3", d."DataValue4", d."DataValue5",
        COALESCE(e."Subcategory", ''), s."DataValue1", s."DataValue2", s."DataValue3", s."DataValue4", s."DataValue5",
        sum(e."Amount")
    FROM finance_expenditure(p_StartTime, p_EndTime, p_BankAccountID, p_EnablePrivateAccount) e
    LEFT JOIN "DataDictionary" d ON d."ID" = e."Category"
    LEFT JOIN "SubDictionary" s ON s."ID" = e."Subcategory"
    GROUP BY e."Category", d."DataValue1", d."DataValue2", d."DataValue3", d."DataValue4", d."DataValue5",
        e."Subcategory", s."DataValue1", s."DataValue2", s."DataValue3", s."DataValue4", s."DataValue5"
    ORDER BY COALESCE(e."Category", ''), COALESCE(e."Subcategory", '');
$$;

-- finance_balance_change: how much an account's balance moved after p_Time (lines written after it, and
-- the revoking after it of earlier or later lines).
CREATE OR REPLACE FUNCTION finance_balance_change(p_BankAccountID text, p_Time timestamp)
RETURNS numeric LANGUAGE sql STABLE AS $$
    SELECT COALESCE(sum(CASE WHEN b."CreateTime" > p_Time THEN s ELSE 0 END), 0)
         - COALESCE(sum(CASE WHEN NOT COALESCE(b."BankStatementStatus", true) AND b."RevokeTime" > p_Time THEN s ELSE 0 END), 0)
    FROM (SELECT *, CASE WHEN "BankStatementType" THEN COALESCE("Amount", 0) ELSE -COALESCE("Amount", 0) END AS s
          FROM "BankStatement" WHERE "BankAccountID" = p_BankAccountID) b;
$$;

-- finance_report_accounts: the company's accounts a report covers (the chosen one, or all; private
-- accounts only while the setting enables them).
CREATE OR REPLACE FUNCTION finance_report_accounts(p_BankAccountID text, p_EnablePrivateAccount boolean)
RETURNS SETOF "BankAccount" LANGUAGE sql STABLE AS $$
    SELECT * FROM "BankAccount" b
    WHERE b."ParentID" = '00000000-0000-0000-0000-000000000000'
      AND finance_report_account(b."BankAccountID", p_BankAccountID, p_EnablePrivateAccount)
    ORDER BY b."DepositBank", b."AccountNumber";
$$;

-- Reports_F_1_1 (ProcessReportsFindF11, the report's opening balances): each account's balance at
-- StartTime. Flag 'T': the balance has moved since, and Amount (the negative of that move) added to
-- AccountAmount (the balance now) gives it; 'F': AccountAmount is it.
CREATE OR REPLACE FUNCTION "Reports_F_1_1"(p_StartTime timestamp, p_EndTime timestamp, p_BankAccountID text,
    p_EnablePrivateAccount boolean)
RETURNS TABLE ("BankAccountID" text, "DepositBank" text, "AccountNumber" text, "Flag" text, "Amount" numeric,
    "AccountAmount" numeric)
LANGUAGE sql STABLE AS $$
    SELECT a."BankAccountID", a."DepositBank", a."AccountNumber",
        CASE WHEN c.change <> 0 THEN 'T' ELSE 'F' END, -c.change, COALESCE(a."AccountBalance", 0)
    FROM finance_report_accounts(p_BankAccountID, p_EnablePrivateAccount) a
    CROSS JOIN LATERAL (SELECT finance_balance_change(a."BankAccountID", p_StartTime) AS change) c;
$$;

-- Reports_F_1_4 (ProcessReportsFindF14, the report's closing balances): each account's balance at EndTime.
CREATE OR REPLACE FUNCTION "Reports_F_1_4"(p_StartTime timestamp, p_EndTime timestamp, p_BankAccountID text,
    p_EnablePrivateAccount boolean)
RETURNS TABLE ("BankAccountID" text, "DepositBank" text, "AccountNumber" text, "AccountAmount" numeric)
LANGUAGE sql STABLE AS $$
    SELECT a."BankAccountID", a."DepositBank", a."AccountNumber",
        COALESCE(a."AccountBalance", 0) - finance_balance_change(a."BankAccountID", p_EndTime)
    FROM finance_report_accounts(p_BankAccountID, p_EnablePrivateAccount) a;
$$;

-- Reports_F_1_5 (ProcessReportsFindF15, IncomeExpenditureList): the documents of one income or expenditure
-- sub-category in [StartTime, EndTime), with the texts of their category and sub-category.
CREATE OR REPLACE FUNCTION "Reports_F_1_5"(p_SubcategoryID text, p_StartTime timestamp, p_EndTime timestamp,
    p_EnablePrivateAccount boolean)
RETURNS TABLE ("FormType" text, "FormID" text, "FormNo" text, "BusinessDate" timestamp, "Abstract" text,
    "BusinessObject" text, "Amount" numeric, "DataValue1" text, "DataValue2" text, "DataValue3" text,
    "DataValue4" text, "DataValue5" text, "sDataValue1" text, "sDataValue2" text, "sDataValue3" text,
    "sDataValue4" text, "sDataValue5" text)
LANGUAGE sql STABLE AS $$
    SELECT f."DocumentType", f."DocumentID", f."DocumentNo", f."DocumentDate", f."Abstract", f."OtherSide", f."Amount",
        d."DataValue1", d."DataValue2", d."DataValue3", d."DataValue4", d."DataValue5",
        s."DataValue1", s."DataValue2", s."DataValue3", s."DataValue4", s."DataValue5"
    FROM (SELECT * FROM finance_income(p_StartTime, p_EndTime, '', p_EnablePrivateAccount)
          UNION ALL
          SELECT * FROM finance_expenditure(p_StartTime, p_EndTime, '', p_EnablePrivateAccount)) f
    LEFT JOIN "DataDictionary" d ON d."ID" = f."Category"
    LEFT JOIN "SubDictionary" s ON s."ID" = f."Subcategory"
    WHERE COALESCE(f."Subcategory", '') = COALESCE(p_SubcategoryID, '')
    ORDER BY f."DocumentDate", f."DocumentNo";
$$;
