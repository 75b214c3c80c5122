/*
 * Data holders for a sale term. SaleTerm gives an id and a name, the chosen value as value_id and
 * value_name, an optional value_struct and a list of values. ValueStruct pairs a number with a
 * unit, both as strings. Struct has the same pair but stores number as an int. None of these types
 * has any logic.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace lormero.Negocio.MercadoLivreAPI
{
    public class ValueStruct
    {
        /// <summary>
        /// number is a string here, so both integer and decimal JSON values are kept as text.
        /// </summary>
        private string v_number;
        public string number
        {
            get
            {
                return v_number;
            }
            set
            {
                v_number = value;
            }
        }

        private string v_unit;
        public string unit
        {
            get
            {
                return v_unit;
            }
            set
            {
                v_unit = value;
            }
        }
    }

    public class Struct
    {
        /// <summary>
        /// The backing field is named v_struct but holds number. Because it is an int, it defaults
        /// to 0 when the key is missing.
        /// </summary>
        private int v_struct;
        public int number
        {
            get
            {
                return v_struct;
            }
            set
            {
                v_struct = value;
            }
        }

        private string v_unit;

        public string unit
        {
            get
            {
                return v_unit;
            }
            set
            {
                v_unit = value;
            }
        }
    }
    public class SaleTerm
    {
        private string v_id;
        public string id
        {
            get
            {
                return v_id;
            }
            set
            {
                v_id = value;
            }
        }

        private string v_name;
        public string name
        {
            get
            {
                return v_name;
            }
            set
            {
                v_name = value;
            }
        }

        private string v_value_id;
        public string value_id
        {
            get
            {
                return v_value_id;
            }
            set
            {
                v_value_id = value;
            }
        }

        private string v_value_name;
        public string value_name
        {
            get
            {
                return v_value_name;
            }
            set
            {
                v_value_name = value;
            }
        }

        /// <summary>
        /// Stays null when the JSON has no value_struct key, so read it only after a null check.
        /// </summary>
        private ValueStruct v_value_struct;
        public ValueStruct value_struct
        {
            get
            {
                return v_value_struct;
            }
            set
            {
                v_value_struct = value;
            }
        }

        private List<Value> v_values;

        public List<Value> values
        {
            get
            {
                return v_values;
            }
            set
            {
                v_values = value;
            }
        }
    }
}
