/*
 * Orders DataRow objects for non-generic sorts such as ArrayList.Sort: both arguments are cast to
 * DataRow, one named column is converted to decimal, and the two decimals are compared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;

namespace lormero.Negocio
{
    public class DataRowComparer : IComparer
    {
        private string _columnName;

        public DataRowComparer(string columnName)
        {
            _columnName = columnName;
        }
        public int Compare(Object x, Object y)
        {
            DataRow drX = (DataRow)x;
            DataRow drY = (DataRow)y;

            Decimal iX = Convert.ToDecimal(drX[_columnName]);
            Decimal iY = Convert.ToDecimal(drY[_columnName]);

            return iX.CompareTo(iY);
        }
    }
}
