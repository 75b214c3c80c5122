/*
 * Plain mutable holder for one attribute: an id and name, a value given by id, name or structure,
 * and a list of Value entries. Each property only reads and writes its own private field, with no
 * checks.
 */
using System;
using System.Collections.Generic;

namespace lormero.Negocio.MercadoLivreAPI
{
    public class Attribute
    {
        private string v_id;
        private string v_name;
        /// <summary>
        /// Typed object, so any value of any type, or null, can be stored here.
        /// </summary>
        private object v_value_id;
        private string v_value_name;
        private object v_value_struct;
        /// <summary>
        /// Stays null until a list is assigned.
        /// </summary>
        private List<Value> v_values;

        public string id
        {
            get { return v_id; }
            set { v_id = value; }
        }
        public string name
        {
            get { return v_name; }
            set { v_name = value; }
        }
        public object value_id
        {
            get { return v_value_id; }
            set { v_value_id = value; }
        }
        public string value_name
        {
            get { return v_value_name; }
            set { v_value_name = value; }
        }
        public object value_struct
        {
            get { return v_value_struct; }
            set { v_value_struct = value; }
        }
        public List<Value> values
        {
            get { return v_values; }
            set { v_values = value; }
        }
    }
}
