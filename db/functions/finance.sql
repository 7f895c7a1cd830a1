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
