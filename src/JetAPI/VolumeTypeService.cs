/*
 * Lists the fixed package volume types, each a name with an identifier from 1 to 5, returned as a
 * new list on every call to Buscar.
 */
using System;
using System.Collections.Generic;

namespace lormero.Negocio.JetAPI
{
    public class VolumeType
    {
        private string type;
        private int identificador;

        public string Type { get => type; set => type = value; }
        public int Identificador { get => identificador; set => identificador = value; }

        public VolumeType(string type, int id)
        {
            this.Type = type;
            this.Identificador = id;
        }
    }
    public class VolumeTypeService
    {

        /// <summary>
        /// List order follows identifier order, with ENVELOPE first and PALLET last.
        /// </summary>
        public static List<VolumeType> Buscar() {
            return new List<VolumeType>() {
            new VolumeType("ENVELOPE", 1),
            new VolumeType("BOX", 2),
            new VolumeType("BAG", 3),
            new VolumeType("TUBE", 4),
            new VolumeType("PALLET", 5)
         };
        }
    }
}
