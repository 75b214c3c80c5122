/*
 * Gathers the string values used as order request parameters and status names: time-range field
 * names, order statuses, the order_status list field, optional response field names and invoice
 * request types. GetStatus numbers the eight statuses 0 to 7, and GetStatusToDataTable turns that
 * same mapping into a two-column table with readable labels, so both share one source of ids.
 * Because these are const, their strings are copied at compile time into every assembly that
 * references them, so a changed value reaches other assemblies only after they are rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace lormero.Negocio.ShopeeAPI
{
    /// <summary>
    /// https://open.shopee.com/developer-guide/208?locale=zh-Hant
    /// Obs.: Caso de uso de constantes declaradas como propriedades na documentação.
    /// </summary>
    public class OrderParamsHelper
    {
        /// <summary>
        /// The two values for a time-range field setting, "create_time" or "update_time".
        /// </summary>
        public const string C_TIME_RANGE_FIELD_CREATED = "create_time";
        public const string C_TIME_RANGE_FIELD_UPDATE = "update_time";

        /// <summary>
        /// C_ORDER_STATUS_UNLIST holds "UNPAID"; GetStatus gives each of these eight status strings
        /// an integer id.
        /// </summary>
        public const string C_ORDER_STATUS_UNLIST = "UNPAID";
        public const string C_ORDER_STATUS_READY_TO_SHIP = "READY_TO_SHIP";
        public const string C_ORDER_STATUS_PROCESSED = "PROCESSED";
        public const string C_ORDER_STATUS_SHIPPED = "SHIPPED";
        public const string C_ORDER_STATUS_COMPLETED = "COMPLETED";
        public const string C_ORDER_STATUS_IN_CANCEL = "IN_CANCEL";
        public const string C_ORDER_STATUS_CANCELLED = "CANCELLED";
        public const string C_ORDER_STATUS_INVOICE_PENDING = "INVOICE_PENDING";

        public const string C_ORDER_LIST_OPCIONAL_FIELDS_ORDER_STATUS = "order_status";

        /// <summary>
        /// Optional field names for a response; each value is the exact snake_case name, and
        /// C_RESPONSE_OPTIONAL_FIELDS_INVOICE_DATE holds "invoice_data", so callers must use the
        /// value and not infer it from the constant name.
        /// </summary>
        public const string C_RESPONSE_OPTIONAL_FIELDS_BUYER_USER_ID = "buyer_user_id";
        public const string C_RESPONSE_OPTIONAL_FIELDS_BUYER_USERNAME = "buyer_username";
        public const string C_RESPONSE_OPTIONAL_FIELDS_ESTIMATED_SHIPPING_FEE = "estimated_shipping_fee";
        public const string C_RESPONSE_OPTIONAL_FIELDS_RECIPIENT_ADDRESS = "recipient_address";
        public const string C_RESPONSE_OPTIONAL_FIELDS_ACTUAL_SHIPPING_FEE = "actual_shipping_fee";
        public const string C_RESPONSE_OPTIONAL_FIELDS_GOODS_TO_DECLARE = "goods_to_declare";
        public const string C_RESPONSE_OPTIONAL_FIELDS_NOTE = "note";
        public const string C_RESPONSE_OPTIONAL_FIELDS_NOTE_UODATE_TIME = "note_update_time";
        public const string C_RESPONSE_OPTIONAL_FIELDS_ITEM_LIST = "item_list";
        public const string C_RESPONSE_OPTIONAL_FIELDS_PAY_TIME = "pay_time";
        public const string C_RESPONSE_OPTIONAL_FIELDS_DROPSHIPPER = "dropshipper";
        public const string C_RESPONSE_OPTIONAL_FIELDS_DROPSHIPPER_PHONE = "dropshipper_phone";
        public const string C_RESPONSE_OPTIONAL_FIELDS_SPLIT_UP = "split_up";
        public const string C_RESPONSE_OPTIONAL_FIELDS_BUYER_CANCEL_REASON = "buyer_cancel_reason";
        public const string C_RESPONSE_OPTIONAL_FIELDS_CANCEL_BY = "cancel_by";
        public const string C_RESPONSE_OPTIONAL_FIELDS_CANCEL_REASON = "cancel_reason";
        public const string C_RESPONSE_OPTIONAL_FIELDS_ACTUAL_SHIPPING_FEE_CONFIRMATION = "actual_shipping_fee_confirmed";
        public const string C_RESPONSE_OPTIONAL_FIELDS_BUYER_CPF_ID = "buyer_cpf_id";
        public const string C_RESPONSE_OPTIONAL_FIELDS_FULFILLMENT_FLAG = "fulfillment_flag";
        public const string C_RESPONSE_OPTIONAL_FIELDS_PICKUP_DONE_TIME = "pickup_done_time";
        public const string C_RESPONSE_OPTIONAL_FIELDS_PACKAGE_LIST = "package_list";
        public const string C_RESPONSE_OPTIONAL_FIELDS_SHIPPING_CARRIER = "shipping_carrier";
        public const string C_RESPONSE_OPTIONAL_FIELDS_PAYMENT_METHOD = "payment_method";
        public const string C_RESPONSE_OPTIONAL_FIELDS_TOTAL_AMOUNT = "total_amount";
        public const string C_RESPONSE_OPTIONAL_FIELDS_INVOICE_DATE = "invoice_data";
        public const string C_RESPONSE_OPTIONAL_FIELDS_CHECKOUT_SHIPPING_CARRIER = "checkout_shipping_carrier";
        public const string C_RESPONSE_OPTIONAL_FIELDS_REVERSE_SHIPPING_FEE = "reverse_shipping_fee";
        public const string C_RESPONSE_OPTIONAL_FIELDS_ORDER_CHAGEABLE_WEIGHT_GRAM = "order_chargeable_weight_gram";
        public const string C_RESPONSE_OPTIONAL_FIELDS_EDT = "edt";
        public const string C_RESPONSE_OPTIONAL_FIELDS_PRESCRIPTION_IMAGES = "prescription_images";
        public const string C_RESPONSE_OPTIONAL_FIELDS_PRESCRIPTION_CHECK_STATUS = "prescription_check_status";

        /// <summary>
        /// Invoice type values, "personal" or "company".
        /// </summary>
        public const string C_TYPE_INVOICE_REQUESTED_PERSONAL = "personal";
        public const string C_TYPE_INVOICE_REQUESTED_COMPANY = "company";

        /// <summary>
        /// Metodo respnsavel por retornar dicionario com status.
        /// </summary>
        public static Dictionary<int, string> GetStatus()
        {
            // Builds a new dictionary on every call, so callers may change their copy without
            // affecting others; ids 0 to 7 follow the order in which the constants are declared,
            // so 1 maps to "READY_TO_SHIP" and 7 to "INVOICE_PENDING".
            return new Dictionary<int, string>(){
                {
                    0,
                    C_ORDER_STATUS_UNLIST
                },
                {
                    1,
                    C_ORDER_STATUS_READY_TO_SHIP
                },
                {
                    2,
                    C_ORDER_STATUS_PROCESSED
                },
                {
                    3,
                    C_ORDER_STATUS_SHIPPED
                },
                {
                    4,
                    C_ORDER_STATUS_COMPLETED
                },
                {
                    5,
                    C_ORDER_STATUS_IN_CANCEL
                },
                {
                    6,
                    C_ORDER_STATUS_CANCELLED
                },
                {
                    7,
                    C_ORDER_STATUS_INVOICE_PENDING
                }
            };
        }

        /// <summary>
        /// Metodo respnsavel por retornar datatable com status.
        /// </summary>
        public static DataTable GetStatusToDataTable()
        {
            // The string "status" column comes first and the int "id" column second; Rows.Add
            // fills values by position, so each row must be added as label, then key.
            DataTable dtTable = new DataTable();
            dtTable.Columns.Add("status", typeof(string));
            dtTable.Columns.Add("id", typeof(int));

            // Reads from GetStatus, so the table and the dictionary always share the same ids.
            Dictionary<int, string> dictionary = GetStatus();
            foreach (KeyValuePair<int, string> item in dictionary)
            {
                // Underscores become spaces only in the label, so "READY_TO_SHIP" with id 1
                // becomes the row ("READY TO SHIP", 1); the id, not the label, maps a chosen row
                // back to its status string through GetStatus.
                dtTable.Rows.Add(
                    new object[] {
                        item.Value.Replace('_',' '),
                        item.Key
                    }
                );
            }
            // The table holds one row per status, eight in all.
            return dtTable;
        }
    }
}
