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

-- crm_sales_order_totals: an order's total quantity and amount, summed anew from its lines (after a line is saved
-- or deleted).
CREATE OR REPLACE FUNCTION crm_sales_order_totals(p_SalesOrderID text)
RETURNS void LANGUAGE sql AS $$
    UPDATE "SalesOrder" o SET
        "Quantity" = COALESCE((SELECT sum(l."Quantity") FROM "SalesOrderContent" l WHERE l."SalesOrderID" = o."SalesOrderID"), 0),
        "Amount" = COALESCE((SELECT sum(l."Amount") FROM "SalesOrderContent" l WHERE l."SalesOrderID" = o."SalesOrderID"), 0)
    WHERE o."SalesOrderID" = p_SalesOrderID;
$$;

-- SalesOrderContent_Delete: delete one SalesOrderContent row by its key; its order's totals are summed anew.
CREATE OR REPLACE FUNCTION "SalesOrderContent_Delete"(p_SalesOrderContentID text)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    v_SalesOrderID text;
BEGIN
    DELETE FROM "SalesOrderContent" WHERE "SalesOrderContentID" = p_SalesOrderContentID
    RETURNING "SalesOrderID" INTO v_SalesOrderID;
    PERFORM crm_sales_order_totals(v_SalesOrderID);
END;
$$;

-- SalesOrderContent_Update: upsert of one SalesOrderContent row (the same call creates or modifies); the values arrive in the
-- order SalesOrderContentAccess builds them. A line keeps its creation time (the lines' order); the order's total
-- quantity and amount are summed anew from its lines.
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
        "Remark" = EXCLUDED."Remark";
    SELECT crm_sales_order_totals(p_SalesOrderID);
$$;

-- SalesOrder_Delete: delete one SalesOrder row by its key. Rows that hang off it go with it.
CREATE OR REPLACE FUNCTION "SalesOrder_Delete"(p_SalesOrderID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "SalesDelivery" WHERE "SalesOrderContentID" IN (SELECT "SalesOrderContentID" FROM "SalesOrderContent" WHERE "SalesOrderID" = p_SalesOrderID);
    DELETE FROM "SalesOrderContent" WHERE "SalesOrderID" = p_SalesOrderID;
    DELETE FROM "SalesOrder" WHERE "SalesOrderID" = p_SalesOrderID;
$$;

-- SalesOrder_Update: upsert of one SalesOrder row (the same call creates or modifies); the values arrive in the
-- order SalesOrderAccess builds them. An existing order keeps its creator, creation time and the auditor and
-- shipper its status changes recorded.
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
        "CustomValue1" = EXCLUDED."CustomValue1",
        "CustomValue2" = EXCLUDED."CustomValue2",
        "CustomValue3" = EXCLUDED."CustomValue3",
        "CustomValue4" = EXCLUDED."CustomValue4",
        "CustomValue5" = EXCLUDED."CustomValue5",
        "CustomValue6" = EXCLUDED."CustomValue6",
        "Currency" = EXCLUDED."Currency";
$$;

-- SalesReceipt_Delete: delete one SalesReceipt row by its key.
CREATE OR REPLACE FUNCTION "SalesReceipt_Delete"(p_SalesReceiptID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "SalesReceipt" WHERE "SalesReceiptID" = p_SalesReceiptID;
$$;

-- SalesReceipt_Update: saves a new receipt of a sales order, or an existing one while it is a draft (a final,
-- audited or received receipt is not rewritten), unless its date is in a settled month. A plain save (status
-- 0) is a draft (1); an existing receipt keeps its creator and creation time.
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
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    IF finance_month_closed(p_ReceiptDate) THEN
        RETURN;
    END IF;
    INSERT INTO "SalesReceipt" ("SalesReceiptID", "SalesOrderID", "ReceiptDate", "Abstract", "Amount",
        "IncomeCategory", "IncomeSubcategory", "Remark", "OrderStatus", "Creator", "CreateTime",
        "AccountReceivable", "OtherBankAccount", "OriginalDocument")
    VALUES (p_SalesReceiptID, p_SalesOrderID, p_ReceiptDate, p_Abstract, p_Amount, p_IncomeCategory,
        p_IncomeSubcategory, p_Remark, p_OrderStatus, p_Creator,
        p_CreateTime, p_AccountReceivable, p_OtherBankAccount, p_OriginalDocument)
    ON CONFLICT ("SalesReceiptID") DO UPDATE SET
        "ReceiptDate" = EXCLUDED."ReceiptDate", "Abstract" = EXCLUDED."Abstract", "Amount" = EXCLUDED."Amount",
        "IncomeCategory" = EXCLUDED."IncomeCategory", "IncomeSubcategory" = EXCLUDED."IncomeSubcategory",
        "Remark" = EXCLUDED."Remark", "OrderStatus" = EXCLUDED."OrderStatus",
        "AccountReceivable" = EXCLUDED."AccountReceivable", "OtherBankAccount" = EXCLUDED."OtherBankAccount",
        "OriginalDocument" = EXCLUDED."OriginalDocument"
    WHERE "SalesReceipt"."OrderStatus" = 1;
END;
$$;

-- ===================================================================================================
-- Customers and suppliers (module functions).
-- ===================================================================================================

-- CustomerDetail: one customer with its address, contact information, the names of its creator and
-- modifier, and the five language texts of its customer type (ct), rating (cc), supplier type (st),
-- industry (i) and company type (pt), and the name of its primary contact (ContactName).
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
        pt."DataValue4" AS "ptDataValue4", pt."DataValue5" AS "ptDataValue5",
        pc."ContactName"
    FROM "Customer" c
    LEFT JOIN "Address" a ON a."AddressID" = c."AddressID"
    LEFT JOIN "ContactInformation" i ON i."ContactInformationID" = c."ContactInformationID"
    LEFT JOIN "EndUser" cu ON cu."EndUserID" = c."Creator"
    LEFT JOIN "EndUser" mu ON mu."EndUserID" = c."Modifier"
    LEFT JOIN "DataDictionary" ct ON ct."ID" = c."CustomerTypeID"
    LEFT JOIN "DataDictionary" cc ON cc."ID" = c."CustomerClassID"
    LEFT JOIN "DataDictionary" st ON st."ID" = c."SupplierTypeID"
    LEFT JOIN "DataDictionary" ind ON ind."ID" = c."Industry"
    LEFT JOIN "DataDictionary" pt ON pt."ID" = c."CompanyType"
    LEFT JOIN "Contact" pc ON pc."ContactID" = c."PrimaryContact";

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
-- business events, bank accounts and sales orders move to it, and the merged customer is deleted.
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
    UPDATE "SalesOrder" SET "ClientCompany" = p_CustomerID WHERE "ClientCompany" = p_MergedCustomerID;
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

-- ProductDetail: a product with its creator's and modifier's names and the five language texts of its category
-- (also as pcDataValue1-5, the names the sales-order line's product picker reads).
CREATE OR REPLACE VIEW "ProductDetail" AS
    SELECT p.*, cu."EndUserName" AS "CreatorName", mu."EndUserName" AS "ModifierName",
        d."DataValue1", d."DataValue2", d."DataValue3", d."DataValue4", d."DataValue5",
        d."DataValue1" AS "pcDataValue1", d."DataValue2" AS "pcDataValue2", d."DataValue3" AS "pcDataValue3",
        d."DataValue4" AS "pcDataValue4", d."DataValue5" AS "pcDataValue5"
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

-- ===================================================================================================
-- Sales orders (module functions).
-- ===================================================================================================

-- SalesOrderDetail: one sales order with its customer's name (ClientCompany is the customer's id), the
-- selling company's name, the names of its creator, salesman, auditor and shipper, and the five language
-- texts of its invoice type (IV) and currency (CU).
CREATE OR REPLACE VIEW "SalesOrderDetail" AS
    SELECT o.*, c."CustomerName", co."CompanyName",
        cu."EndUserName" AS "CreatorName", sm."EndUserName" AS "SalesmanName",
        au."EndUserName" AS "AuditName", sh."EndUserName" AS "ShipperName",
        iv."DataValue1" AS "IVDataValue1", iv."DataValue2" AS "IVDataValue2", iv."DataValue3" AS "IVDataValue3",
        iv."DataValue4" AS "IVDataValue4", iv."DataValue5" AS "IVDataValue5",
        cy."DataValue1" AS "CUDataValue1", cy."DataValue2" AS "CUDataValue2", cy."DataValue3" AS "CUDataValue3",
        cy."DataValue4" AS "CUDataValue4", cy."DataValue5" AS "CUDataValue5"
    FROM "SalesOrder" o
    LEFT JOIN "Customer" c ON c."CustomerID" = o."ClientCompany"
    LEFT JOIN "Company" co ON co."CompanyID" = o."SalesCompany"
    LEFT JOIN "EndUser" cu ON cu."EndUserID" = o."Creator"
    LEFT JOIN "EndUser" sm ON sm."EndUserID" = o."Salesman"
    LEFT JOIN "EndUser" au ON au."EndUserID" = o."Audit"
    LEFT JOIN "EndUser" sh ON sh."EndUserID" = o."Shipper"
    LEFT JOIN "DataDictionary" iv ON iv."ID" = o."InvoiceType"
    LEFT JOIN "DataDictionary" cy ON cy."ID" = o."Currency";

-- SalesOrders_Select: the orders created in [StartTime, EndTime), of one status (0 = every status) and of
-- one creator ('' = everyone's), newest first.
CREATE OR REPLACE FUNCTION "SalesOrders_Select"(p_OrderStatus integer, p_StartTime timestamp,
    p_EndTime timestamp, p_Creator text)
RETURNS SETOF "SalesOrderDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "SalesOrderDetail" d
    WHERE (COALESCE(p_OrderStatus, 0) = 0 OR d."OrderStatus" = p_OrderStatus)
      AND (p_StartTime IS NULL OR d."CreateTime" >= p_StartTime)
      AND (p_EndTime IS NULL OR d."CreateTime" < p_EndTime)
      AND (COALESCE(p_Creator, '') = '' OR d."Creator" = p_Creator)
    ORDER BY d."CreateTime" DESC;
$$;

-- SalesOrder_Select: one sales order with its details.
CREATE OR REPLACE FUNCTION "SalesOrder_Select"(p_SalesOrderID text)
RETURNS SETOF "SalesOrderDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "SalesOrderDetail" WHERE "SalesOrderID" = p_SalesOrderID;
$$;

-- SalesOrder_Select_Latest: the most recently created order (its number is the last one given).
CREATE OR REPLACE FUNCTION "SalesOrder_Select_Latest"()
RETURNS SETOF "SalesOrder" LANGUAGE sql STABLE AS $$
    SELECT * FROM "SalesOrder" ORDER BY "CreateTime" DESC, "SalesOrderNo" DESC LIMIT 1;
$$;

-- SalesOrder_Select_byCode: the order of one number.
CREATE OR REPLACE FUNCTION "SalesOrder_Select_byCode"(p_SalesOrderNo text)
RETURNS SETOF "SalesOrderDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "SalesOrderDetail" WHERE "SalesOrderNo" = p_SalesOrderNo;
$$;

-- SalesOrder_UpdateStatus: moves an order from the status the page showed (OrderStatus) to ToStatus; an
-- order whose status has changed meanwhile is left alone. Auditing (3) records the auditor and shipping
-- (4) the shipper.
CREATE OR REPLACE FUNCTION "SalesOrder_UpdateStatus"(p_SalesOrderID text, p_OrderStatus integer,
    p_ToStatus integer, p_Audit text, p_AuditTime timestamp, p_Shipper text, p_DeliveryTime timestamp)
RETURNS void LANGUAGE sql AS $$
    UPDATE "SalesOrder" SET "OrderStatus" = p_ToStatus,
        "Audit" = CASE WHEN p_ToStatus = 3 THEN p_Audit ELSE "Audit" END,
        "AuditTime" = CASE WHEN p_ToStatus = 3 THEN p_AuditTime ELSE "AuditTime" END,
        "Shipper" = CASE WHEN p_ToStatus = 4 THEN p_Shipper ELSE "Shipper" END,
        "DeliveryTime" = CASE WHEN p_ToStatus = 4 THEN p_DeliveryTime ELSE "DeliveryTime" END
    WHERE "SalesOrderID" = p_SalesOrderID AND "OrderStatus" = p_OrderStatus;
$$;

-- SalesOrderContents_Select: the lines of one order with their product's code, name and unit, in the order
-- they were added; with Unshipped only the lines not yet fully delivered.
CREATE OR REPLACE FUNCTION "SalesOrderContents_Select"(p_SalesOrderID text, p_Unshipped boolean)
RETURNS TABLE ("SalesOrderContentID" text, "SalesOrderID" text, "ProductID" text, "Quantity" numeric,
    "QuantityDelivered" numeric, "SystemPrice" numeric, "SalesPrice" numeric, "Amount" numeric,
    "Remark" text, "CreateTime" timestamp, "ProductCode" text, "ProductName" text, "Unit" text)
LANGUAGE sql STABLE AS $$
    SELECT l."SalesOrderContentID", l."SalesOrderID", l."ProductID", l."Quantity", l."QuantityDelivered",
        l."SystemPrice", l."SalesPrice", l."Amount", l."Remark", l."CreateTime",
        p."ProductCode", p."ProductName", p."Unit"
    FROM "SalesOrderContent" l LEFT JOIN "Product" p ON p."ProductID" = l."ProductID"
    WHERE l."SalesOrderID" = p_SalesOrderID
      AND (NOT COALESCE(p_Unshipped, false) OR l."QuantityDelivered" < l."Quantity")
    ORDER BY l."CreateTime";
$$;

-- SalesDeliverys_Select: the deliveries of one order's lines, with the product delivered.
CREATE OR REPLACE FUNCTION "SalesDeliverys_Select"(p_SalesOrderID text)
RETURNS TABLE ("SalesDeliveryID" text, "SalesOrderContentID" text, "Quantity" numeric, "Remark" text,
    "IsAudited" boolean, "Audit" text, "AuditTime" timestamp, "Creator" text, "CreateTime" timestamp,
    "ProductCode" text, "ProductName" text, "CreatorName" text)
LANGUAGE sql STABLE AS $$
    SELECT d."SalesDeliveryID", d."SalesOrderContentID", d."Quantity", d."Remark", d."IsAudited", d."Audit",
        d."AuditTime", d."Creator", d."CreateTime", p."ProductCode", p."ProductName", u."EndUserName"
    FROM "SalesDelivery" d
    JOIN "SalesOrderContent" l ON l."SalesOrderContentID" = d."SalesOrderContentID"
    LEFT JOIN "Product" p ON p."ProductID" = l."ProductID"
    LEFT JOIN "EndUser" u ON u."EndUserID" = d."Creator"
    WHERE l."SalesOrderID" = p_SalesOrderID
    ORDER BY d."CreateTime";
$$;

-- SalesReceipts_Select: the receipts of one order with their creator's name.
CREATE OR REPLACE FUNCTION "SalesReceipts_Select"(p_SalesOrderID text)
RETURNS TABLE ("SalesReceiptID" text, "SalesOrderID" text, "ReceiptDate" timestamp, "Abstract" text,
    "_Abstract" text, "Amount" numeric, "IncomeCategory" text, "IncomeSubcategory" text, "Remark" text,
    "OrderStatus" integer, "Creator" text, "CreateTime" timestamp, "Audit" text, "AuditTime" timestamp,
    "AccountReceivable" text, "OtherBankAccount" text, "OriginalDocument" text, "Cashier" text,
    "TransferTime" timestamp, "CreatorName" text)
LANGUAGE sql STABLE AS $$
    SELECT r."SalesReceiptID", r."SalesOrderID", r."ReceiptDate", r."Abstract", r."_Abstract", r."Amount",
        r."IncomeCategory", r."IncomeSubcategory", r."Remark", r."OrderStatus", r."Creator", r."CreateTime",
        r."Audit", r."AuditTime", r."AccountReceivable", r."OtherBankAccount", r."OriginalDocument", r."Cashier",
        r."TransferTime", u."EndUserName"
    FROM "SalesReceipt" r LEFT JOIN "EndUser" u ON u."EndUserID" = r."Creator"
    WHERE r."SalesOrderID" = p_SalesOrderID
    ORDER BY r."CreateTime";
$$;

-- SalesOrderContent_Select: one order line with its product's code, name and unit.
CREATE OR REPLACE FUNCTION "SalesOrderContent_Select"(p_SalesOrderContentID text)
RETURNS TABLE ("SalesOrderContentID" text, "SalesOrderID" text, "ProductID" text, "Quantity" numeric,
    "QuantityDelivered" numeric, "SystemPrice" numeric, "SalesPrice" numeric, "Amount" numeric,
    "Remark" text, "CreateTime" timestamp, "ProductCode" text, "ProductName" text, "Unit" text)
LANGUAGE sql STABLE AS $$
    SELECT l."SalesOrderContentID", l."SalesOrderID", l."ProductID", l."Quantity", l."QuantityDelivered",
        l."SystemPrice", l."SalesPrice", l."Amount", l."Remark", l."CreateTime",
        p."ProductCode", p."ProductName", p."Unit"
    FROM "SalesOrderContent" l LEFT JOIN "Product" p ON p."ProductID" = l."ProductID"
    WHERE l."SalesOrderContentID" = p_SalesOrderContentID;
$$;

-- SalesDelivery_Select: one delivery with its order line's product, ordered and delivered quantities (a delivery
-- not yet audited gives its creation time as audit time, which its reader parses).
CREATE OR REPLACE FUNCTION "SalesDelivery_Select"(p_SalesDeliveryID text)
RETURNS TABLE ("SalesDeliveryID" text, "SalesOrderContentID" text, "Quantity" numeric, "Remark" text,
    "IsAudited" boolean, "Audit" text, "AuditTime" timestamp, "Creator" text, "CreateTime" timestamp,
    "OrderQuantity" numeric, "QuantityDelivered" numeric, "ProductID" text, "ProductCode" text, "ProductName" text)
LANGUAGE sql STABLE AS $$
    SELECT d."SalesDeliveryID", d."SalesOrderContentID", d."Quantity", d."Remark", d."IsAudited", d."Audit",
        COALESCE(d."AuditTime", d."CreateTime"), d."Creator", d."CreateTime", l."Quantity", l."QuantityDelivered", l."ProductID",
        p."ProductCode", p."ProductName"
    FROM "SalesDelivery" d
    LEFT JOIN "SalesOrderContent" l ON l."SalesOrderContentID" = d."SalesOrderContentID"
    LEFT JOIN "Product" p ON p."ProductID" = l."ProductID"
    WHERE d."SalesDeliveryID" = p_SalesDeliveryID;
$$;

-- SalesDelivery_UpdateStatus: audits (IsAudited) or un-audits a delivery. Only an audited delivery counts in
-- its line's delivered quantity: auditing adds the quantity, un-auditing takes it off again (a delivery
-- already in that state is left alone). An audited order (3) whose lines are then all delivered becomes
-- shipped (4), recording the auditor as shipper; a shipped order with a line no longer fully delivered goes
-- back to audited.
CREATE OR REPLACE FUNCTION "SalesDelivery_UpdateStatus"(p_SalesDeliveryID text, p_SalesOrderContentID text,
    p_Quantity numeric, p_IsAudited boolean, p_Audit text, p_AuditTime timestamp)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    v_order text;
    v_changed integer;
BEGIN
    UPDATE "SalesDelivery" SET "IsAudited" = p_IsAudited, "Audit" = p_Audit, "AuditTime" = p_AuditTime
    WHERE "SalesDeliveryID" = p_SalesDeliveryID AND COALESCE("IsAudited", false) <> p_IsAudited;
    GET DIAGNOSTICS v_changed = ROW_COUNT;
    IF v_changed = 0 THEN
        RETURN;
    END IF;
    UPDATE "SalesOrderContent" SET "QuantityDelivered" = COALESCE("QuantityDelivered", 0)
            + CASE WHEN p_IsAudited THEN 1 ELSE -1 END * (SELECT "Quantity" FROM "SalesDelivery" WHERE "SalesDeliveryID" = p_SalesDeliveryID)
    WHERE "SalesOrderContentID" = p_SalesOrderContentID
    RETURNING "SalesOrderID" INTO v_order;
    IF NOT EXISTS (SELECT 1 FROM "SalesOrderContent" WHERE "SalesOrderID" = v_order AND "QuantityDelivered" < "Quantity") THEN
        UPDATE "SalesOrder" SET "OrderStatus" = 4, "Shipper" = p_Audit, "DeliveryTime" = p_AuditTime
        WHERE "SalesOrderID" = v_order AND "OrderStatus" = 3;
    ELSE
        UPDATE "SalesOrder" SET "OrderStatus" = 3 WHERE "SalesOrderID" = v_order AND "OrderStatus" = 4;
    END IF;
END;
$$;

-- ===================================================================================================
-- Sales receipts (module functions; the cash-journal helpers finance_post_statement, finance_revoke_statement
-- and finance_month_closed are the finance area's).
-- ===================================================================================================

-- SalesReceipt_Select: one receipt of a sales order with the names of its creator, auditor and cashier; the
-- audit and transfer times it has not reached yet come as its creation time.
CREATE OR REPLACE FUNCTION "SalesReceipt_Select"(p_SalesReceiptID text)
RETURNS TABLE ("SalesReceiptID" text, "SalesOrderID" text, "ReceiptDate" timestamp, "Abstract" text,
    "Amount" numeric, "IncomeCategory" text, "IncomeSubcategory" text, "Remark" text, "OrderStatus" integer,
    "Creator" text, "CreateTime" timestamp, "Audit" text, "AuditTime" timestamp, "AccountReceivable" text,
    "OtherBankAccount" text, "OriginalDocument" text, "Cashier" text, "TransferTime" timestamp,
    "BankStatementID" text, "CreatorName" text, "AuditName" text, "CashierName" text)
LANGUAGE sql STABLE AS $$
    SELECT r."SalesReceiptID", r."SalesOrderID", r."ReceiptDate", r."Abstract", r."Amount", r."IncomeCategory",
        r."IncomeSubcategory", r."Remark", r."OrderStatus", r."Creator", r."CreateTime", r."Audit",
        COALESCE(r."AuditTime", r."CreateTime"), r."AccountReceivable", r."OtherBankAccount",
        COALESCE(NULLIF(r."OriginalDocument", ''), 'N'), r."Cashier", COALESCE(r."TransferTime", r."CreateTime"),
        r."BankStatementID", cu."EndUserName", au."EndUserName", ca."EndUserName"
    FROM "SalesReceipt" r
    LEFT JOIN "EndUser" cu ON cu."EndUserID" = r."Creator"
    LEFT JOIN "EndUser" au ON au."EndUserID" = r."Audit"
    LEFT JOIN "EndUser" ca ON ca."EndUserID" = r."Cashier"
    WHERE r."SalesReceiptID" = p_SalesReceiptID;
$$;

-- SalesReceipt_UpdateAudit: audits a final receipt (3), or takes an audited one back to final (2); other
-- steps are refused, and so is a receipt dated in a settled month.
CREATE OR REPLACE FUNCTION "SalesReceipt_UpdateAudit"(p_ReceiptID text, p_AuditStatus integer, p_Audit text,
    p_AuditTime timestamp)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    UPDATE "SalesReceipt" SET "OrderStatus" = p_AuditStatus, "Audit" = p_Audit, "AuditTime" = p_AuditTime
    WHERE "SalesReceiptID" = p_ReceiptID
      AND ((p_AuditStatus = 3 AND "OrderStatus" = 2) OR (p_AuditStatus = 2 AND "OrderStatus" = 3))
      AND NOT finance_month_closed("ReceiptDate");
END;
$$;

-- SalesReceipt_UpdateToDraft: takes a final receipt back to draft.
CREATE OR REPLACE FUNCTION "SalesReceipt_UpdateToDraft"(p_SalesReceiptID text)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    UPDATE "SalesReceipt" SET "OrderStatus" = 1
    WHERE "SalesReceiptID" = p_SalesReceiptID AND "OrderStatus" = 2 AND NOT finance_month_closed("ReceiptDate");
END;
$$;

-- SalesReceipt_UpdateReceiving: receiving (5) an audited receipt writes an income line (SREC) into the
-- receiving account's journal, keeps the line's id on the receipt and adds the amount to the order's received
-- amount; the undo (3) of a received receipt revokes that line and takes the amount off again. The order is
-- fully collected while what it received reaches what it is to be paid. The payer goes to the line's other side.
CREATE OR REPLACE FUNCTION "SalesReceipt_UpdateReceiving"(p_SalesReceiptID text, p_OrderStatus integer,
    p_SalesOrderID text, p_Cashier text, p_TransferTime timestamp, p_AccountReceivable text, p_Amount numeric,
    p_ReceiptDate timestamp, p_BankStatementID text, p_Payer text)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    v_receipt "SalesReceipt"%ROWTYPE;
    v_line text;
    v_change numeric := 0;
BEGIN
    SELECT * INTO v_receipt FROM "SalesReceipt" WHERE "SalesReceiptID" = p_SalesReceiptID FOR UPDATE;
    IF NOT FOUND OR finance_month_closed(v_receipt."ReceiptDate") THEN
        RETURN;
    END IF;
    IF p_OrderStatus = 5 AND v_receipt."OrderStatus" = 3 THEN
        v_line := finance_post_statement(v_receipt."AccountReceivable", v_receipt."Amount", true, 'SREC',
            p_SalesReceiptID, p_TransferTime, p_Payer, p_Cashier);
        UPDATE "SalesReceipt" SET "OrderStatus" = 5, "Cashier" = p_Cashier, "TransferTime" = p_TransferTime,
            "BankStatementID" = v_line
        WHERE "SalesReceiptID" = p_SalesReceiptID;
        v_change := v_receipt."Amount";
    ELSIF p_OrderStatus = 3 AND v_receipt."OrderStatus" = 5
          AND lower(COALESCE(v_receipt."BankStatementID", '')) = lower(COALESCE(p_BankStatementID, '')) THEN
        PERFORM finance_revoke_statement(v_receipt."BankStatementID", p_Cashier, p_TransferTime);
        UPDATE "SalesReceipt" SET "OrderStatus" = 3, "Cashier" = NULL, "TransferTime" = NULL,
            "BankStatementID" = NULL
        WHERE "SalesReceiptID" = p_SalesReceiptID;
        v_change := -v_receipt."Amount";
    ELSE
        RETURN;
    END IF;
    UPDATE "SalesOrder" SET "ReceivedAmount" = COALESCE("ReceivedAmount", 0) + v_change,
        "CompleteCollection" = COALESCE("ReceivedAmount", 0) + v_change >= COALESCE("PaidAmount", 0)
    WHERE "SalesOrderID" = v_receipt."SalesOrderID";
END;
$$;
