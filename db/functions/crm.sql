-- Generic CRUD functions of the crm area: X_Select / X_Select_byID (one row by its key),
-- X_Update (upsert of every column the Access class sends) and X_Delete. Only procedures whose
-- parameters are exactly columns of the entity's table are here, and only reads whose callers
-- (023 Process classes) read nothing but that table's columns. Everything else of the area
-- (searches, joins, status updates, list splitting) is left to the module's own functions; a
-- module file may CREATE OR REPLACE any of these with a richer body of the same signature.
-- Values bind by position, in the order the Access method builds its SqlParameter[] array.

SET search_path = public;

-- BusinessEvent_Delete: delete one BusinessEvent row by its key.
CREATE OR REPLACE FUNCTION "BusinessEvent_Delete"(p_EventID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "BusinessEvent" WHERE "EventID" = p_EventID;
$$;

-- Contact_Delete: delete one Contact row by its key. Rows that hang off it go with it.
CREATE OR REPLACE FUNCTION "Contact_Delete"(p_ContactID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "Address" WHERE "AddressID" IN (SELECT "AddressID" FROM "Contact" WHERE "ContactID" = p_ContactID);
    DELETE FROM "ContactInformation" WHERE "ContactInformationID" IN (SELECT "ContactInformationID" FROM "Contact" WHERE "ContactID" = p_ContactID);
    DELETE FROM "Contact" WHERE "ContactID" = p_ContactID;
$$;

-- Customer_Delete: delete one Customer row by its key. Rows that hang off it go with it.
CREATE OR REPLACE FUNCTION "Customer_Delete"(p_CustomerID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "Address" WHERE "AddressID" IN (SELECT "AddressID" FROM "Customer" WHERE "CustomerID" = p_CustomerID);
    DELETE FROM "ContactInformation" WHERE "ContactInformationID" IN (SELECT "ContactInformationID" FROM "Customer" WHERE "CustomerID" = p_CustomerID);
    DELETE FROM "Customer" WHERE "CustomerID" = p_CustomerID;
$$;

-- Product_Delete: delete one Product row by its key.
CREATE OR REPLACE FUNCTION "Product_Delete"(p_ProductID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "Product" WHERE "ProductID" = p_ProductID;
$$;

-- SalesDelivery_Delete: delete one SalesDelivery row by its key.
CREATE OR REPLACE FUNCTION "SalesDelivery_Delete"(p_SalesDeliveryID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "SalesDelivery" WHERE "SalesDeliveryID" = p_SalesDeliveryID;
$$;

-- SalesDelivery_Update: upsert of one SalesDelivery row (the same call creates or modifies); the values arrive in the
-- order SalesDeliveryAccess builds them.
CREATE OR REPLACE FUNCTION "SalesDelivery_Update"(p_SalesDeliveryID text,
    p_SalesOrderContentID text,
    p_Quantity numeric,
    p_Remark text,
    p_Creator text,
    p_CreateTime timestamp)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "SalesDelivery" ("SalesDeliveryID", "SalesOrderContentID", "Quantity", "Remark", "Creator", "CreateTime")
    VALUES (p_SalesDeliveryID, p_SalesOrderContentID, p_Quantity, p_Remark, p_Creator, p_CreateTime)
    ON CONFLICT ("SalesDeliveryID") DO UPDATE SET
        "SalesOrderContentID" = EXCLUDED."SalesOrderContentID",
        "Quantity" = EXCLUDED."Quantity",
        "Remark" = EXCLUDED."Remark",
        "Creator" = EXCLUDED."Creator",
        "CreateTime" = EXCLUDED."CreateTime";
$$;

-- SalesOrderContent_Delete: delete one SalesOrderContent row by its key.
CREATE OR REPLACE FUNCTION "SalesOrderContent_Delete"(p_SalesOrderContentID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "SalesOrderContent" WHERE "SalesOrderContentID" = p_SalesOrderContentID;
$$;

-- SalesOrderContent_Update: upsert of one SalesOrderContent row (the same call creates or modifies); the values arrive in the
-- order SalesOrderContentAccess builds them.
CREATE OR REPLACE FUNCTION "SalesOrderContent_Update"(p_SalesOrderContentID text,
    p_SalesOrderID text,
    p_ProductID text,
    p_Quantity numeric,
    p_SystemPrice numeric,
    p_SalesPrice numeric,
    p_Amount numeric,
    p_Remark text,
    p_CreateTime timestamp)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "SalesOrderContent" ("SalesOrderContentID", "SalesOrderID", "ProductID", "Quantity", "SystemPrice", "SalesPrice", "Amount", "Remark", "CreateTime")
    VALUES (p_SalesOrderContentID, p_SalesOrderID, p_ProductID, p_Quantity, p_SystemPrice, p_SalesPrice, p_Amount, p_Remark, p_CreateTime)
    ON CONFLICT ("SalesOrderContentID") DO UPDATE SET
        "SalesOrderID" = EXCLUDED."SalesOrderID",
        "ProductID" = EXCLUDED."ProductID",
        "Quantity" = EXCLUDED."Quantity",
        "SystemPrice" = EXCLUDED."SystemPrice",
        "SalesPrice" = EXCLUDED."SalesPrice",
        "Amount" = EXCLUDED."Amount",
        "Remark" = EXCLUDED."Remark",
        "CreateTime" = EXCLUDED."CreateTime";
$$;

-- SalesOrder_Delete: delete one SalesOrder row by its key. Rows that hang off it go with it.
CREATE OR REPLACE FUNCTION "SalesOrder_Delete"(p_SalesOrderID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "SalesDelivery" WHERE "SalesOrderContentID" IN (SELECT "SalesOrderContentID" FROM "SalesOrderContent" WHERE "SalesOrderID" = p_SalesOrderID);
    DELETE FROM "SalesOrderContent" WHERE "SalesOrderID" = p_SalesOrderID;
    DELETE FROM "SalesOrder" WHERE "SalesOrderID" = p_SalesOrderID;
$$;

-- SalesOrder_Update: upsert of one SalesOrder row (the same call creates or modifies); the values arrive in the
-- order SalesOrderAccess builds them.
CREATE OR REPLACE FUNCTION "SalesOrder_Update"(p_SalesOrderID text,
    p_SalesOrderNo text,
    p_ClientCompany text,
    p_Contact text,
    p_DeliveryAddress text,
    p_Tel text,
    p_PayerName text,
    p_InvoiceType text,
    p_SalesCompany text,
    p_Salesman text,
    p_OrderStatus integer,
    p_SaleDate timestamp,
    p_DeliveryDeadline timestamp,
    p_Remark text,
    p_Quantity numeric,
    p_Amount numeric,
    p_PaidAmount numeric,
    p_Creator text,
    p_CreateTime timestamp,
    p_Audit text,
    p_AuditTime timestamp,
    p_CustomValue1 text,
    p_CustomValue2 text,
    p_CustomValue3 text,
    p_CustomValue4 text,
    p_CustomValue5 text,
    p_CustomValue6 text,
    p_Currency text,
    p_Shipper text,
    p_DeliveryTime timestamp)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "SalesOrder" ("SalesOrderID", "SalesOrderNo", "ClientCompany", "Contact", "DeliveryAddress", "Tel", "PayerName", "InvoiceType", "SalesCompany", "Salesman", "OrderStatus", "SaleDate", "DeliveryDeadline", "Remark", "Quantity", "Amount", "PaidAmount", "Creator", "CreateTime", "Audit", "AuditTime", "CustomValue1", "CustomValue2", "CustomValue3", "CustomValue4", "CustomValue5", "CustomValue6", "Currency", "Shipper", "DeliveryTime")
    VALUES (p_SalesOrderID, p_SalesOrderNo, p_ClientCompany, p_Contact, p_DeliveryAddress, p_Tel, p_PayerName, p_InvoiceType, p_SalesCompany, p_Salesman, p_OrderStatus, p_SaleDate, p_DeliveryDeadline, p_Remark, p_Quantity, p_Amount, p_PaidAmount, p_Creator, p_CreateTime, p_Audit, p_AuditTime, p_CustomValue1, p_CustomValue2, p_CustomValue3, p_CustomValue4, p_CustomValue5, p_CustomValue6, p_Currency, p_Shipper, p_DeliveryTime)
    ON CONFLICT ("SalesOrderID") DO UPDATE SET
        "SalesOrderNo" = EXCLUDED."SalesOrderNo",
        "ClientCompany" = EXCLUDED."ClientCompany",
        "Contact" = EXCLUDED."Contact",
        "DeliveryAddress" = EXCLUDED."DeliveryAddress",
        "Tel" = EXCLUDED."Tel",
        "PayerName" = EXCLUDED."PayerName",
        "InvoiceType" = EXCLUDED."InvoiceType",
        "SalesCompany" = EXCLUDED."SalesCompany",
        "Salesman" = EXCLUDED."Salesman",
        "OrderStatus" = EXCLUDED."OrderStatus",
        "SaleDate" = EXCLUDED."SaleDate",
        "DeliveryDeadline" = EXCLUDED."DeliveryDeadline",
        "Remark" = EXCLUDED."Remark",
        "Quantity" = EXCLUDED."Quantity",
        "Amount" = EXCLUDED."Amount",
        "PaidAmount" = EXCLUDED."PaidAmount",
        "Creator" = EXCLUDED."Creator",
        "CreateTime" = EXCLUDED."CreateTime",
        "Audit" = EXCLUDED."Audit",
        "AuditTime" = EXCLUDED."AuditTime",
        "CustomValue1" = EXCLUDED."CustomValue1",
        "CustomValue2" = EXCLUDED."CustomValue2",
        "CustomValue3" = EXCLUDED."CustomValue3",
        "CustomValue4" = EXCLUDED."CustomValue4",
        "CustomValue5" = EXCLUDED."CustomValue5",
        "CustomValue6" = EXCLUDED."CustomValue6",
        "Currency" = EXCLUDED."Currency",
        "Shipper" = EXCLUDED."Shipper",
        "DeliveryTime" = EXCLUDED."DeliveryTime";
$$;

-- SalesReceipt_Delete: delete one SalesReceipt row by its key.
CREATE OR REPLACE FUNCTION "SalesReceipt_Delete"(p_SalesReceiptID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "SalesReceipt" WHERE "SalesReceiptID" = p_SalesReceiptID;
$$;

-- SalesReceipt_Update: upsert of one SalesReceipt row (the same call creates or modifies); the values arrive in the
-- order SalesReceiptAccess builds them.
CREATE OR REPLACE FUNCTION "SalesReceipt_Update"(p_SalesReceiptID text,
    p_SalesOrderID text,
    p_ReceiptDate timestamp,
    p_Abstract text,
    p_Amount numeric,
    p_IncomeCategory text,
    p_IncomeSubcategory text,
    p_Remark text,
    p_OrderStatus integer,
    p_Creator text,
    p_CreateTime timestamp,
    p_Audit text,
    p_AuditTime timestamp,
    p_AccountReceivable text,
    p_OtherBankAccount text,
    p_OriginalDocument text,
    p_Cashier text,
    p_TransferTime timestamp)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "SalesReceipt" ("SalesReceiptID", "SalesOrderID", "ReceiptDate", "Abstract", "Amount", "IncomeCategory", "IncomeSubcategory", "Remark", "OrderStatus", "Creator", "CreateTime", "Audit", "AuditTime", "AccountReceivable", "OtherBankAccount", "OriginalDocument", "Cashier", "TransferTime")
    VALUES (p_SalesReceiptID, p_SalesOrderID, p_ReceiptDate, p_Abstract, p_Amount, p_IncomeCategory, p_IncomeSubcategory, p_Remark, p_OrderStatus, p_Creator, p_CreateTime, p_Audit, p_AuditTime, p_AccountReceivable, p_OtherBankAccount, p_OriginalDocument, p_Cashier, p_TransferTime)
    ON CONFLICT ("SalesReceiptID") DO UPDATE SET
        "SalesOrderID" = EXCLUDED."SalesOrderID",
        "ReceiptDate" = EXCLUDED."ReceiptDate",
        "Abstract" = EXCLUDED."Abstract",
        "Amount" = EXCLUDED."Amount",
        "IncomeCategory" = EXCLUDED."IncomeCategory",
        "IncomeSubcategory" = EXCLUDED."IncomeSubcategory",
        "Remark" = EXCLUDED."Remark",
        "OrderStatus" = EXCLUDED."OrderStatus",
        "Creator" = EXCLUDED."Creator",
        "CreateTime" = EXCLUDED."CreateTime",
        "Audit" = EXCLUDED."Audit",
        "AuditTime" = EXCLUDED."AuditTime",
        "AccountReceivable" = EXCLUDED."AccountReceivable",
        "OtherBankAccount" = EXCLUDED."OtherBankAccount",
        "OriginalDocument" = EXCLUDED."OriginalDocument",
        "Cashier" = EXCLUDED."Cashier",
        "TransferTime" = EXCLUDED."TransferTime";
$$;
