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

-- ===================================================================================================
-- Customers and suppliers (module functions).
-- ===================================================================================================

-- CustomerDetail: one customer with its address, contact information, the names of its creator and
-- modifier, and the five language texts of its customer type (ct), rating (cc), supplier type (st),
-- industry (i) and company type (pt).
CREATE OR REPLACE VIEW "CustomerDetail" AS
    SELECT c.*,
        a."AddressLine", a."ForeignAddressLine", a."City", a."State", a."Country", a."PostalCode",
        i."Phone", i."MobileTelephone", i."Fax", i."Email", i."IM", i."Microblog",
        cu."EndUserName" AS "CreatorName", mu."EndUserName" AS "ModifierName",
        ct."DataValue1" AS "ctDataValue1", ct."DataValue2" AS "ctDataValue2", ct."DataValue3" AS "ctDataValue3",
        ct."DataValue4" AS "ctDataValue4", ct."DataValue5" AS "ctDataValue5",
        cc."DataValue1" AS "ccDataValue1", cc."DataValue2" AS "ccDataValue2", cc."DataValue3" AS "ccDataValue3",
        cc."DataValue4" AS "ccDataValue4", cc."DataValue5" AS "ccDataValue5",
        st."DataValue1" AS "stDataValue1", st."DataValue2" AS "stDataValue2", st."DataValue3" AS "stDataValue3",
        st."DataValue4" AS "stDataValue4", st."DataValue5" AS "stDataValue5",
        ind."DataValue1" AS "iDataValue1", ind."DataValue2" AS "iDataValue2", ind."DataValue3" AS "iDataValue3",
        ind."DataValue4" AS "iDataValue4", ind."DataValue5" AS "iDataValue5",
        pt."DataValue1" AS "ptDataValue1", pt."DataValue2" AS "ptDataValue2", pt."DataValue3" AS "ptDataValue3",
        pt."DataValue4" AS "ptDataValue4", pt."DataValue5" AS "ptDataValue5"
    FROM "Customer" c
    LEFT JOIN "Address" a ON a."AddressID" = c."AddressID"
    LEFT JOIN "ContactInformation" i ON i."ContactInformationID" = c."ContactInformationID"
    LEFT JOIN "EndUser" cu ON cu."EndUserID" = c."Creator"
    LEFT JOIN "EndUser" mu ON mu."EndUserID" = c."Modifier"
    LEFT JOIN "DataDictionary" ct ON ct."ID" = c."CustomerTypeID"
    LEFT JOIN "DataDictionary" cc ON cc."ID" = c."CustomerClassID"
    LEFT JOIN "DataDictionary" st ON st."ID" = c."SupplierTypeID"
    LEFT JOIN "DataDictionary" ind ON ind."ID" = c."Industry"
    LEFT JOIN "DataDictionary" pt ON pt."ID" = c."CompanyType";

-- Customer_Select: customers (IsClient) or suppliers (IsSupplier) of one type ('' = all types) whose
-- code, name, abbreviation, phone, state or city holds the keyword (case-insensitive).
CREATE OR REPLACE FUNCTION "Customer_Select"(p_CustomerTypeID text, p_SupplierTypeID text,
    p_IsClient boolean, p_IsSupplier boolean, p_Keyword text)
RETURNS SETOF "CustomerDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "CustomerDetail" d
    WHERE (NOT COALESCE(p_IsClient, false) OR d."IsClient")
      AND (NOT COALESCE(p_IsSupplier, false) OR d."IsSupplier")
      AND (COALESCE(p_CustomerTypeID, '') = '' OR d."CustomerTypeID" = p_CustomerTypeID)
      AND (COALESCE(p_SupplierTypeID, '') = '' OR d."SupplierTypeID" = p_SupplierTypeID)
      AND (COALESCE(p_Keyword, '') = ''
           OR d."CustomerCode" ILIKE '%' || p_Keyword || '%'
           OR d."CustomerName" ILIKE '%' || p_Keyword || '%'
           OR d."NameAbbreviation" ILIKE '%' || p_Keyword || '%'
           OR d."Phone" ILIKE '%' || p_Keyword || '%'
           OR d."State" ILIKE '%' || p_Keyword || '%'
           OR d."City" ILIKE '%' || p_Keyword || '%')
    ORDER BY d."CreateTime" DESC, d."CustomerCode";
$$;

-- Customer_Select_byID / _byCode / _byName: one customer with its details.
CREATE OR REPLACE FUNCTION "Customer_Select_byID"(p_CustomerID text)
RETURNS SETOF "CustomerDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "CustomerDetail" WHERE "CustomerID" = p_CustomerID;
$$;

CREATE OR REPLACE FUNCTION "Customer_Select_byCode"(p_CustomerCode text)
RETURNS SETOF "CustomerDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "CustomerDetail" WHERE lower("CustomerCode") = lower(p_CustomerCode);
$$;

CREATE OR REPLACE FUNCTION "Customer_Select_byName"(p_CustomerName text)
RETURNS SETOF "CustomerDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "CustomerDetail" WHERE lower("CustomerName") = lower(p_CustomerName);
$$;

-- Customer_Select_byKeyword: customers and/or suppliers whose code, name or abbreviation holds the keyword.
CREATE OR REPLACE FUNCTION "Customer_Select_byKeyword"(p_Keyword text, p_IsClient boolean, p_IsSupplier boolean)
RETURNS SETOF "CustomerDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "CustomerDetail" d
    WHERE ((COALESCE(p_IsClient, false) AND d."IsClient") OR (COALESCE(p_IsSupplier, false) AND d."IsSupplier")
           OR (NOT COALESCE(p_IsClient, false) AND NOT COALESCE(p_IsSupplier, false)))
      AND (COALESCE(p_Keyword, '') = ''
           OR d."CustomerCode" ILIKE '%' || p_Keyword || '%'
           OR d."CustomerName" ILIKE '%' || p_Keyword || '%'
           OR d."NameAbbreviation" ILIKE '%' || p_Keyword || '%')
    ORDER BY d."CustomerCode";
$$;

-- Customer_Select_All: every customer and supplier.
CREATE OR REPLACE FUNCTION "Customer_Select_All"()
RETURNS SETOF "CustomerDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "CustomerDetail" ORDER BY "CustomerCode";
$$;

-- Customer_Recent_Select: the twenty customers and suppliers most recently modified.
CREATE OR REPLACE FUNCTION "Customer_Recent_Select"()
RETURNS SETOF "CustomerDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "CustomerDetail" ORDER BY "ModifyTime" DESC NULLS LAST LIMIT 20;
$$;

-- Customer_SelectSimilar: other customers sharing a non-empty name, phone, fax, website, address,
-- payer, taxpayer ID, business licence or account number with the given one.
CREATE OR REPLACE FUNCTION "Customer_SelectSimilar"(p_CustomerID text, p_CustomerName text, p_Phone text,
    p_Fax text, p_WebSite text, p_AddressLine text, p_PayerName text, p_TaxpayerID text,
    p_Businesslicense text, p_AccountNumber text)
RETURNS SETOF "CustomerDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "CustomerDetail" d
    WHERE d."CustomerID" <> COALESCE(p_CustomerID, '')
      AND ((COALESCE(p_CustomerName, '') <> '' AND lower(d."CustomerName") = lower(p_CustomerName))
        OR (COALESCE(p_Phone, '') <> '' AND d."Phone" = p_Phone)
        OR (COALESCE(p_Fax, '') <> '' AND d."Fax" = p_Fax)
        OR (COALESCE(p_WebSite, '') <> '' AND lower(d."WebSite") = lower(p_WebSite))
        OR (COALESCE(p_AddressLine, '') <> '' AND lower(d."AddressLine") = lower(p_AddressLine))
        OR (COALESCE(p_PayerName, '') <> '' AND lower(d."PayerName") = lower(p_PayerName))
        OR (COALESCE(p_TaxpayerID, '') <> '' AND d."TaxpayerID" = p_TaxpayerID)
        OR (COALESCE(p_Businesslicense, '') <> '' AND d."Businesslicense" = p_Businesslicense)
        OR (COALESCE(p_AccountNumber, '') <> '' AND d."AccountNumber" = p_AccountNumber))
    ORDER BY d."CustomerCode";
$$;

-- Customer_Update: upsert of a customer with its address and contact information; a new row keeps
-- the creator given, an existing one keeps its creator and creation time.
CREATE OR REPLACE FUNCTION "Customer_Update"(p_CustomerID text, p_CustomerCode text, p_CustomerName text,
    p_NameAbbreviation text, p_CustomerTypeID text, p_CustomerClassID text, p_SupplierTypeID text,
    p_CustomerNature integer, p_AddressID text, p_AddressLine text, p_ForeignAddressLine text, p_City text,
    p_State text, p_Country text, p_PostalCode text, p_ContactInformationID text, p_Phone text,
    p_MobileTelephone text, p_Fax text, p_Email text, p_IM text, p_Microblog text, p_Industry text,
    p_PrimaryContact text, p_TaxpayerID text, p_InvoiceType text, p_Businesslicense text, p_DepositBank text,
    p_AccountNumber text, p_WebSite text, p_IsClient boolean, p_IsSupplier boolean, p_CustomerSource text,
    p_Remark text, p_Creator text, p_CreateTime timestamp, p_Modifier text, p_ModifyTime timestamp,
    p_PayerName text, p_RegisteredCapital text, p_LegalRepresentative text, p_CompanyType text, p_Business text,
    p_CustomValue1 text, p_CustomValue2 text, p_CustomValue3 text, p_CustomValue4 text, p_CustomValue5 text,
    p_CustomValue6 text, p_CustomValue7 text, p_CustomValue8 text, p_CustomValue9 text, p_CustomValue10 text)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "Address" ("AddressID", "AddressLine", "ForeignAddressLine", "City", "State", "Country", "PostalCode")
    VALUES (p_AddressID, p_AddressLine, p_ForeignAddressLine, p_City, p_State, p_Country, p_PostalCode)
    ON CONFLICT ("AddressID") DO UPDATE SET "AddressLine" = EXCLUDED."AddressLine",
        "ForeignAddressLine" = EXCLUDED."ForeignAddressLine", "City" = EXCLUDED."City", "State" = EXCLUDED."State",
        "Country" = EXCLUDED."Country", "PostalCode" = EXCLUDED."PostalCode";
    INSERT INTO "ContactInformation" ("ContactInformationID", "Phone", "MobileTelephone", "Fax", "Email", "IM", "Microblog")
    VALUES (p_ContactInformationID, p_Phone, p_MobileTelephone, p_Fax, p_Email, p_IM, p_Microblog)
    ON CONFLICT ("ContactInformationID") DO UPDATE SET "Phone" = EXCLUDED."Phone",
        "MobileTelephone" = EXCLUDED."MobileTelephone", "Fax" = EXCLUDED."Fax", "Email" = EXCLUDED."Email",
        "IM" = EXCLUDED."IM", "Microblog" = EXCLUDED."Microblog";
    INSERT INTO "Customer" ("CustomerID", "CustomerCode", "CustomerName", "NameAbbreviation", "CustomerTypeID",
        "CustomerClassID", "SupplierTypeID", "CustomerNature", "AddressID", "ContactInformationID", "Industry",
        "PrimaryContact", "TaxpayerID", "InvoiceType", "Businesslicense", "DepositBank", "AccountNumber", "WebSite",
        "IsClient", "IsSupplier", "CustomerSource", "Remark", "Creator", "CreateTime", "Modifier", "ModifyTime",
        "PayerName", "RegisteredCapital", "LegalRepresentative", "CompanyType", "Business", "CustomValue1",
        "CustomValue2", "CustomValue3", "CustomValue4", "CustomValue5", "CustomValue6", "CustomValue7",
        "CustomValue8", "CustomValue9", "CustomValue10")
    VALUES (p_CustomerID, p_CustomerCode, p_CustomerName, p_NameAbbreviation, p_CustomerTypeID,
        p_CustomerClassID, p_SupplierTypeID, p_CustomerNature, p_AddressID, p_ContactInformationID, p_Industry,
        p_PrimaryContact, p_TaxpayerID, p_InvoiceType, p_Businesslicense, p_DepositBank, p_AccountNumber, p_WebSite,
        p_IsClient, p_IsSupplier, p_CustomerSource, p_Remark, p_Creator, p_CreateTime, p_Modifier, p_ModifyTime,
        p_PayerName, p_RegisteredCapital, p_LegalRepresentative, p_CompanyType, p_Business, p_CustomValue1,
        p_CustomValue2, p_CustomValue3, p_CustomValue4, p_CustomValue5, p_CustomValue6, p_CustomValue7,
        p_CustomValue8, p_CustomValue9, p_CustomValue10)
    ON CONFLICT ("CustomerID") DO UPDATE SET
        "CustomerCode" = EXCLUDED."CustomerCode", "CustomerName" = EXCLUDED."CustomerName",
        "NameAbbreviation" = EXCLUDED."NameAbbreviation", "CustomerTypeID" = EXCLUDED."CustomerTypeID",
        "CustomerClassID" = EXCLUDED."CustomerClassID", "SupplierTypeID" = EXCLUDED."SupplierTypeID",
        "CustomerNature" = EXCLUDED."CustomerNature", "AddressID" = EXCLUDED."AddressID",
        "ContactInformationID" = EXCLUDED."ContactInformationID", "Industry" = EXCLUDED."Industry",
        "PrimaryContact" = EXCLUDED."PrimaryContact", "TaxpayerID" = EXCLUDED."TaxpayerID",
        "InvoiceType" = EXCLUDED."InvoiceType", "Businesslicense" = EXCLUDED."Businesslicense",
        "DepositBank" = EXCLUDED."DepositBank", "AccountNumber" = EXCLUDED."AccountNumber",
        "WebSite" = EXCLUDED."WebSite", "IsClient" = EXCLUDED."IsClient", "IsSupplier" = EXCLUDED."IsSupplier",
        "CustomerSource" = EXCLUDED."CustomerSource", "Remark" = EXCLUDED."Remark",
        "Modifier" = EXCLUDED."Modifier", "ModifyTime" = EXCLUDED."ModifyTime",
        "PayerName" = EXCLUDED."PayerName", "RegisteredCapital" = EXCLUDED."RegisteredCapital",
        "LegalRepresentative" = EXCLUDED."LegalRepresentative", "CompanyType" = EXCLUDED."CompanyType",
        "Business" = EXCLUDED."Business", "CustomValue1" = EXCLUDED."CustomValue1",
        "CustomValue2" = EXCLUDED."CustomValue2", "CustomValue3" = EXCLUDED."CustomValue3",
        "CustomValue4" = EXCLUDED."CustomValue4", "CustomValue5" = EXCLUDED."CustomValue5",
        "CustomValue6" = EXCLUDED."CustomValue6", "CustomValue7" = EXCLUDED."CustomValue7",
        "CustomValue8" = EXCLUDED."CustomValue8", "CustomValue9" = EXCLUDED."CustomValue9",
        "CustomValue10" = EXCLUDED."CustomValue10";
$$;

-- Customer_Merger: the surviving customer takes the fields given; the merged customer's contacts,
-- business events and bank accounts move to it, and the merged customer is deleted.
CREATE OR REPLACE FUNCTION "Customer_Merger"(p_CustomerID text, p_NameAbbreviation text, p_TaxpayerID text,
    p_Businesslicense text, p_DepositBank text, p_AccountNumber text, p_WebSite text, p_CustomerSource text,
    p_Remark text, p_PayerName text, p_RegisteredCapital text, p_LegalRepresentative text, p_CompanyType text,
    p_Business text, p_CustomValue1 text, p_CustomValue2 text, p_CustomValue3 text, p_CustomValue4 text,
    p_CustomValue5 text, p_CustomValue6 text, p_CustomValue7 text, p_CustomValue8 text, p_CustomValue9 text,
    p_CustomValue10 text, p_AddressID text, p_AddressLine text, p_ForeignAddressLine text, p_City text,
    p_State text, p_Country text, p_PostalCode text, p_ContactInformationID text, p_Phone text,
    p_MobileTelephone text, p_Fax text, p_Email text, p_IM text, p_Microblog text, p_MergedCustomerID text)
RETURNS void LANGUAGE sql AS $$
    UPDATE "Customer" SET "NameAbbreviation" = p_NameAbbreviation, "TaxpayerID" = p_TaxpayerID,
        "Businesslicense" = p_Businesslicense, "DepositBank" = p_DepositBank, "AccountNumber" = p_AccountNumber,
        "WebSite" = p_WebSite, "CustomerSource" = p_CustomerSource, "Remark" = p_Remark, "PayerName" = p_PayerName,
        "RegisteredCapital" = p_RegisteredCapital, "LegalRepresentative" = p_LegalRepresentative,
        "CompanyType" = p_CompanyType, "Business" = p_Business, "CustomValue1" = p_CustomValue1,
        "CustomValue2" = p_CustomValue2, "CustomValue3" = p_CustomValue3, "CustomValue4" = p_CustomValue4,
        "CustomValue5" = p_CustomValue5, "CustomValue6" = p_CustomValue6, "CustomValue7" = p_CustomValue7,
        "CustomValue8" = p_CustomValue8, "CustomValue9" = p_CustomValue9, "CustomValue10" = p_CustomValue10,
        "ModifyTime" = now()
    WHERE "CustomerID" = p_CustomerID;
    UPDATE "Address" SET "AddressLine" = p_AddressLine, "ForeignAddressLine" = p_ForeignAddressLine,
        "City" = p_City, "State" = p_State, "Country" = p_Country, "PostalCode" = p_PostalCode
    WHERE "AddressID" = (SELECT "AddressID" FROM "Customer" WHERE "CustomerID" = p_CustomerID);
    UPDATE "ContactInformation" SET "Phone" = p_Phone, "MobileTelephone" = p_MobileTelephone, "Fax" = p_Fax,
        "Email" = p_Email, "IM" = p_IM, "Microblog" = p_Microblog
    WHERE "ContactInformationID" = (SELECT "ContactInformationID" FROM "Customer" WHERE "CustomerID" = p_CustomerID);
    UPDATE "Contact" SET "CustomerID" = p_CustomerID WHERE "CustomerID" = p_MergedCustomerID;
    UPDATE "BusinessEvent" SET "CustomerID" = p_CustomerID WHERE "CustomerID" = p_MergedCustomerID;
    UPDATE "BankAccount" SET "ParentID" = p_CustomerID WHERE "ParentID" = p_MergedCustomerID;
    DELETE FROM "Address" WHERE "AddressID" IN (SELECT "AddressID" FROM "Customer" WHERE "CustomerID" = p_MergedCustomerID);
    DELETE FROM "ContactInformation" WHERE "ContactInformationID" IN (SELECT "ContactInformationID" FROM "Customer" WHERE "CustomerID" = p_MergedCustomerID);
    DELETE FROM "Customer" WHERE "CustomerID" = p_MergedCustomerID AND p_MergedCustomerID <> p_CustomerID;
$$;

-- ContactDetail: a contact with its address, contact information and its customer's code and name.
CREATE OR REPLACE VIEW "ContactDetail" AS
    SELECT t."Active", t."AddressID", COALESCE(t."birthday", timestamp '1753-01-01') AS "Birthday", t."ContactForeignName", t."ContactID",
        t."ContactInformationID", t."ContactName", t."CustomerID", t."CustomValue1", t."CustomValue2",
        t."CustomValue3", t."CustomValue4", t."CustomValue5", t."CustomValue6", t."CustomValue7",
        t."CustomValue8", t."CustomValue9", t."CustomValue10", t."Department", t."Gender", t."OfficePhone",
        t."Position", t."Remark",
        a."AddressLine", a."ForeignAddressLine",
        i."Phone", i."MobileTelephone", i."Fax", i."Email", i."IM", i."Microblog",
        c."CustomerCode", c."CustomerName", c."Creator"
    FROM "Contact" t
    LEFT JOIN "Address" a ON a."AddressID" = t."AddressID"
    LEFT JOIN "ContactInformation" i ON i."ContactInformationID" = t."ContactInformationID"
    LEFT JOIN "Customer" c ON c."CustomerID" = t."CustomerID";

CREATE OR REPLACE FUNCTION "Contact_Select"(p_ContactID text)
RETURNS SETOF "ContactDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "ContactDetail" WHERE "ContactID" = p_ContactID;
$$;

CREATE OR REPLACE FUNCTION "Contacts_Select"(p_CustomerID text)
RETURNS SETOF "ContactDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "ContactDetail" WHERE "CustomerID" = p_CustomerID ORDER BY "ContactName";
$$;

-- Contact_Update: upsert of a contact with its address and contact information.
CREATE OR REPLACE FUNCTION "Contact_Update"(p_ContactID text, p_ContactName text, p_ContactForeignName text,
    p_Gender integer, p_CustomerID text, p_AddressID text, p_ContactInformationID text, p_Active boolean,
    p_Department text, p_Position text, p_Birthday timestamp, p_OfficePhone text, p_Remark text,
    p_CustomValue1 text, p_CustomValue2 text, p_CustomValue3 text, p_CustomValue4 text, p_CustomValue5 text,
    p_CustomValue6 text, p_CustomValue7 text, p_CustomValue8 text, p_CustomValue9 text, p_CustomValue10 text,
    p_AddressLine text, p_ForeignAddressLine text, p_Phone text, p_MobileTelephone text, p_Fax text,
    p_Email text, p_IM text, p_Microblog text)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "Address" ("AddressID", "AddressLine", "ForeignAddressLine")
    VALUES (p_AddressID, p_AddressLine, p_ForeignAddressLine)
    ON CONFLICT ("AddressID") DO UPDATE SET "AddressLine" = EXCLUDED."AddressLine",
        "ForeignAddressLine" = EXCLUDED."ForeignAddressLine";
    INSERT INTO "ContactInformation" ("ContactInformationID", "Phone", "MobileTelephone", "Fax", "Email", "IM", "Microblog")
    VALUES (p_ContactInformationID, p_Phone, p_MobileTelephone, p_Fax, p_Email, p_IM, p_Microblog)
    ON CONFLICT ("ContactInformationID") DO UPDATE SET "Phone" = EXCLUDED."Phone",
        "MobileTelephone" = EXCLUDED."MobileTelephone", "Fax" = EXCLUDED."Fax", "Email" = EXCLUDED."Email",
        "IM" = EXCLUDED."IM", "Microblog" = EXCLUDED."Microblog";
    INSERT INTO "Contact" ("ContactID", "ContactName", "ContactForeignName", "Gender", "CustomerID", "AddressID",
        "ContactInformationID", "Active", "Department", "Position", "birthday", "OfficePhone", "Remark",
        "CustomValue1", "CustomValue2", "CustomValue3", "CustomValue4", "CustomValue5", "CustomValue6",
        "CustomValue7", "CustomValue8", "CustomValue9", "CustomValue10")
    VALUES (p_ContactID, p_ContactName, p_ContactForeignName, p_Gender, p_CustomerID, p_AddressID,
        p_ContactInformationID, p_Active, p_Department, p_Position, NULLIF(p_Birthday, timestamp '1753-01-01'), p_OfficePhone, p_Remark,
        p_CustomValue1, p_CustomValue2, p_CustomValue3, p_CustomValue4, p_CustomValue5, p_CustomValue6,
        p_CustomValue7, p_CustomValue8, p_CustomValue9, p_CustomValue10)
    ON CONFLICT ("ContactID") DO UPDATE SET "ContactName" = EXCLUDED."ContactName",
        "ContactForeignName" = EXCLUDED."ContactForeignName", "Gender" = EXCLUDED."Gender",
        "CustomerID" = EXCLUDED."CustomerID", "AddressID" = EXCLUDED."AddressID",
        "ContactInformationID" = EXCLUDED."ContactInformationID", "Active" = EXCLUDED."Active",
        "Department" = EXCLUDED."Department", "Position" = EXCLUDED."Position", "birthday" = EXCLUDED."birthday",
        "OfficePhone" = EXCLUDED."OfficePhone", "Remark" = EXCLUDED."Remark",
        "CustomValue1" = EXCLUDED."CustomValue1", "CustomValue2" = EXCLUDED."CustomValue2",
        "CustomValue3" = EXCLUDED."CustomValue3", "CustomValue4" = EXCLUDED."CustomValue4",
        "CustomValue5" = EXCLUDED."CustomValue5", "CustomValue6" = EXCLUDED."CustomValue6",
        "CustomValue7" = EXCLUDED."CustomValue7", "CustomValue8" = EXCLUDED."CustomValue8",
        "CustomValue9" = EXCLUDED."CustomValue9", "CustomValue10" = EXCLUDED."CustomValue10";
$$;

-- CustomAttribute_Select: the custom attributes of one module (1 = customers), in their order.
CREATE OR REPLACE FUNCTION "CustomAttribute_Select"(p_ModuleID integer)
RETURNS SETOF "CustomAttribute" LANGUAGE sql STABLE AS $$
    SELECT * FROM "CustomAttribute" WHERE "ModuleID" = p_ModuleID ORDER BY "SortNumber", "ID";
$$;

-- ===================================================================================================
-- Products (module functions).
-- ===================================================================================================

-- ProductDetail: a product with its creator's and modifier's names and the five language texts of its category.
CREATE OR REPLACE VIEW "ProductDetail" AS
    SELECT p.*, cu."EndUserName" AS "CreatorName", mu."EndUserName" AS "ModifierName",
        d."DataValue1", d."DataValue2", d."DataValue3", d."DataValue4", d."DataValue5"
    FROM "Product" p
    LEFT JOIN "EndUser" cu ON cu."EndUserID" = p."Creator"
    LEFT JOIN "EndUser" mu ON mu."EndUserID" = p."Modifier"
    LEFT JOIN "DataDictionary" d ON d."ID" = p."ProductCategory";

CREATE OR REPLACE FUNCTION "Product_Select"(p_ProductID text)
RETURNS SETOF "ProductDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "ProductDetail" WHERE "ProductID" = p_ProductID;
$$;

CREATE OR REPLACE FUNCTION "Product_Select_byCode"(p_ProductCode text)
RETURNS SETOF "ProductDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "ProductDetail" WHERE lower("ProductCode") = lower(p_ProductCode);
$$;

-- Products_Select: the products of one category ('' = all) whose code, name, specification, model or
-- brand holds the keywords (case-insensitive).
CREATE OR REPLACE FUNCTION "Products_Select"(p_ProductCategory text, p_Keywords text)
RETURNS SETOF "ProductDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "ProductDetail" d
    WHERE (COALESCE(p_ProductCategory, '') = '' OR d."ProductCategory" = p_ProductCategory)
      AND (COALESCE(p_Keywords, '') = ''
           OR d."ProductCode" ILIKE '%' || p_Keywords || '%'
           OR d."ProductName" ILIKE '%' || p_Keywords || '%'
           OR d."Specification" ILIKE '%' || p_Keywords || '%'
           OR d."Model" ILIKE '%' || p_Keywords || '%'
           OR d."Brand" ILIKE '%' || p_Keywords || '%')
    ORDER BY d."CreateTime" DESC, d."ProductCode";
$$;

-- Product_Select_byKeyword: products on sale or not whose code or name holds the keyword.
CREATE OR REPLACE FUNCTION "Product_Select_byKeyword"(p_Keyword text)
RETURNS SETOF "ProductDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "ProductDetail" d
    WHERE COALESCE(p_Keyword, '') = '' OR d."ProductCode" ILIKE '%' || p_Keyword || '%'
       OR d."ProductName" ILIKE '%' || p_Keyword || '%'
    ORDER BY d."ProductCode";
$$;

-- Products_Recent_Select: the twenty products most recently modified.
CREATE OR REPLACE FUNCTION "Products_Recent_Select"()
RETURNS SETOF "ProductDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "ProductDetail" ORDER BY "ModifyTime" DESC NULLS LAST LIMIT 20;
$$;

-- Product_Update: upsert of a product; an existing one keeps its creator and creation time.
CREATE OR REPLACE FUNCTION "Product_Update"(p_ProductID text, p_ProductCode text, p_ProductName text,
    p_ProductCategory text, p_SalesStatus integer, p_Unit text, p_SalesPrice numeric, p_CostPrice numeric,
    p_Remark text, p_CustomValue1 text, p_CustomValue2 text, p_CustomValue3 text, p_CustomValue4 text,
    p_CustomValue5 text, p_CustomValue6 text, p_CommonProperties boolean, p_ClothingProperties boolean,
    p_MedicalProperties boolean, p_SupplierProperties boolean, p_Specification text, p_Model text, p_Color text,
    p_ProductSize text, p_LotNumber text, p_ValidityPeriod text, p_PlaceOfOrigin text, p_Brand text,
    p_Creator text, p_CreateTiem timestamp, p_Modifier text, p_ModifyTime timestamp)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "Product" ("ProductID", "ProductCode", "ProductName", "ProductCategory", "SalesStatus", "Unit",
        "SalesPrice", "CostPrice", "Remark", "CustomValue1", "CustomValue2", "CustomValue3", "CustomValue4",
        "CustomValue5", "CustomValue6", "CommonProperties", "ClothingProperties", "MedicalProperties",
        "SupplierProperties", "Specification", "Model", "Color", "ProductSize", "LotNumber", "ValidityPeriod",
        "PlaceOfOrigin", "Brand", "Creator", "CreateTime", "Modifier", "ModifyTime")
    VALUES (p_ProductID, p_ProductCode, p_ProductName, p_ProductCategory, p_SalesStatus, p_Unit,
        p_SalesPrice, p_CostPrice, p_Remark, p_CustomValue1, p_CustomValue2, p_CustomValue3, p_CustomValue4,
        p_CustomValue5, p_CustomValue6, p_CommonProperties, p_ClothingProperties, p_MedicalProperties,
        p_SupplierProperties, p_Specification, p_Model, p_Color, p_ProductSize, p_LotNumber, p_ValidityPeriod,
        p_PlaceOfOrigin, p_Brand, p_Creator, p_CreateTiem, p_Modifier, p_ModifyTime)
    ON CONFLICT ("ProductID") DO UPDATE SET "ProductCode" = EXCLUDED."ProductCode",
        "ProductName" = EXCLUDED."ProductName", "ProductCategory" = EXCLUDED."ProductCategory",
        "SalesStatus" = EXCLUDED."SalesStatus", "Unit" = EXCLUDED."Unit", "SalesPrice" = EXCLUDED."SalesPrice",
        "CostPrice" = EXCLUDED."CostPrice", "Remark" = EXCLUDED."Remark", "CustomValue1" = EXCLUDED."CustomValue1",
        "CustomValue2" = EXCLUDED."CustomValue2", "CustomValue3" = EXCLUDED."CustomValue3",
        "CustomValue4" = EXCLUDED."CustomValue4", "CustomValue5" = EXCLUDED."CustomValue5",
        "CustomValue6" = EXCLUDED."CustomValue6", "CommonProperties" = EXCLUDED."CommonProperties",
        "ClothingProperties" = EXCLUDED."ClothingProperties", "MedicalProperties" = EXCLUDED."MedicalProperties",
        "SupplierProperties" = EXCLUDED."SupplierProperties", "Specification" = EXCLUDED."Specification",
        "Model" = EXCLUDED."Model", "Color" = EXCLUDED."Color", "ProductSize" = EXCLUDED."ProductSize",
        "LotNumber" = EXCLUDED."LotNumber", "ValidityPeriod" = EXCLUDED."ValidityPeriod",
        "PlaceOfOrigin" = EXCLUDED."PlaceOfOrigin", "Brand" = EXCLUDED."Brand",
        "Modifier" = EXCLUDED."Modifier", "ModifyTime" = EXCLUDED."ModifyTime";
$$;

-- ===================================================================================================
-- Business events (module functions).
-- ===================================================================================================

-- BusinessEventDetail: one business event with its customer's name, the names of its creator and
-- modifier, and the five language texts of its activity pattern (ap); IsImportant is the column
-- IsImprotant under the name the Process class reads.
CREATE OR REPLACE VIEW "BusinessEventDetail" AS
    SELECT e.*, e."IsImprotant" AS "IsImportant",
        c."CustomerCode", c."CustomerName", c."NameAbbreviation", c."IsClient", c."IsSupplier",
        cu."EndUserName" AS "CreatorName", mu."EndUserName" AS "ModifierName",
        ap."DataValue1" AS "apDataValue1", ap."DataValue2" AS "apDataValue2", ap."DataValue3" AS "apDataValue3",
        ap."DataValue4" AS "apDataValue4", ap."DataValue5" AS "apDataValue5"
    FROM "BusinessEvent" e
    LEFT JOIN "Customer" c ON c."CustomerID" = e."CustomerID"
    LEFT JOIN "EndUser" cu ON cu."EndUserID" = e."Creator"
    LEFT JOIN "EndUser" mu ON mu."EndUserID" = e."Modifier"
    LEFT JOIN "DataDictionary" ap ON ap."ID" = e."ActivityPattern";

-- BusinessEvents_Select: the events that start in [StartTime, EndTime), of one activity pattern ('' = all),
-- whose customer's name, code or abbreviation holds the given text (case-insensitive), of customers
-- (IsClient) and/or suppliers (IsSupplier) when asked; newest first.
CREATE OR REPLACE FUNCTION "BusinessEvents_Select"(p_Customer text, p_ActivityPattern text,
    p_StartTime timestamp, p_EndTime timestamp, p_IsClient boolean, p_IsSupplier boolean)
RETURNS SETOF "BusinessEventDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "BusinessEventDetail" d
    WHERE (COALESCE(p_ActivityPattern, '') = '' OR d."ActivityPattern" = p_ActivityPattern)
      AND (p_StartTime IS NULL OR d."StartTime" >= p_StartTime)
      AND (p_EndTime IS NULL OR d."StartTime" < p_EndTime)
      AND (NOT COALESCE(p_IsClient, false) OR d."IsClient")
      AND (NOT COALESCE(p_IsSupplier, false) OR d."IsSupplier")
      AND (COALESCE(p_Customer, '') = ''
           OR d."CustomerName" ILIKE '%' || p_Customer || '%'
           OR d."CustomerCode" ILIKE '%' || p_Customer || '%'
           OR d."NameAbbreviation" ILIKE '%' || p_Customer || '%')
    ORDER BY d."CreateTime" DESC;
$$;

-- BusinessEvent_Select: one business event with its details.
CREATE OR REPLACE FUNCTION "BusinessEvent_Select"(p_EventID text)
RETURNS SETOF "BusinessEventDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "BusinessEventDetail" WHERE "EventID" = p_EventID;
$$;

-- BusinessEvent_Update: upsert of a business event; an existing one keeps its creator and creation time.
CREATE OR REPLACE FUNCTION "BusinessEvent_Update"(p_EventID text, p_EventTopic text, p_StartTime timestamp,
    p_EndTime timestamp, p_ActivityPattern text, p_ContactPromoter text, p_CustomerID text,
    p_PrimaryContact text, p_EventLocation text, p_ActivityCosts numeric, p_IsImportant boolean,
    p_IsUrgent boolean, p_Remark text, p_ActivityEffect text, p_NextContactTime timestamp,
    p_NextContactTopic text, p_NextContact text, p_NextContactBy text, p_CustomValue1 text,
    p_CustomValue2 text, p_CustomValue3 text, p_CustomValue4 text, p_CustomValue5 text,
    p_CustomValue6 text, p_Creator text, p_CreateTime timestamp, p_Modifier text, p_ModifyTime timestamp)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "BusinessEvent" ("EventID", "EventTopic", "StartTime", "EndTime", "ActivityPattern",
        "ContactPromoter", "CustomerID", "PrimaryContact", "EventLocation", "ActivityCosts", "IsImprotant",
        "IsUrgent", "Remark", "ActivityEffect", "NextContactTime", "NextContactTopic", "NextContact",
        "NextContactBy", "CustomValue1", "CustomValue2", "CustomValue3", "CustomValue4", "CustomValue5",
        "CustomValue6", "Creator", "CreateTime", "Modifier", "ModifyTime")
    VALUES (p_EventID, p_EventTopic, p_StartTime, p_EndTime, p_ActivityPattern, p_ContactPromoter,
        p_CustomerID, p_PrimaryContact, p_EventLocation, p_ActivityCosts, p_IsImportant, p_IsUrgent,
        p_Remark, p_ActivityEffect, p_NextContactTime, p_NextContactTopic, p_NextContact, p_NextContactBy,
        p_CustomValue1, p_CustomValue2, p_CustomValue3, p_CustomValue4, p_CustomValue5, p_CustomValue6,
        p_Creator, p_CreateTime, p_Modifier, p_ModifyTime)
    ON CONFLICT ("EventID") DO UPDATE SET "EventTopic" = EXCLUDED."EventTopic",
        "StartTime" = EXCLUDED."StartTime", "EndTime" = EXCLUDED."EndTime",
        "ActivityPattern" = EXCLUDED."ActivityPattern", "ContactPromoter" = EXCLUDED."ContactPromoter",
        "CustomerID" = EXCLUDED."CustomerID", "PrimaryContact" = EXCLUDED."PrimaryContact",
        "EventLocation" = EXCLUDED."EventLocation", "ActivityCosts" = EXCLUDED."ActivityCosts",
        "IsImprotant" = EXCLUDED."IsImprotant", "IsUrgent" = EXCLUDED."IsUrgent", "Remark" = EXCLUDED."Remark",
        "ActivityEffect" = EXCLUDED."ActivityEffect", "NextContactTime" = EXCLUDED."NextContactTime",
        "NextContactTopic" = EXCLUDED."NextContactTopic", "NextContact" = EXCLUDED."NextContact",
        "NextContactBy" = EXCLUDED."NextContactBy", "CustomValue1" = EXCLUDED."CustomValue1",
        "CustomValue2" = EXCLUDED."CustomValue2", "CustomValue3" = EXCLUDED."CustomValue3",
        "CustomValue4" = EXCLUDED."CustomValue4", "CustomValue5" = EXCLUDED."CustomValue5",
        "CustomValue6" = EXCLUDED."CustomValue6", "Modifier" = EXCLUDED."Modifier",
        "ModifyTime" = EXCLUDED."ModifyTime";
$$;
