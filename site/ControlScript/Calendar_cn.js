/* The calendar settings that the settled-months list (CRM/MonthlySettlementList.aspx) names: its date pickers
   write a date as year/month/day without leading zeros, the form its date checks take (they refuse a
   day written with a leading zero). */
$.datepicker.setDefaults({ dateFormat: 'yy/m/d' });
