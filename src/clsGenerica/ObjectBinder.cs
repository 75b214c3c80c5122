/*
 * Copies property values from one object to another by reflection, pairing each readable source
 * property with a writable target property that has the same name and exact type.
 */
using System;
using System.Reflection;

namespace lormero.Negocio.clsGenerica
{
    public static class ObjectBinder
    {
        public static void Bind<TDest, TSource>(TDest target, TSource source) {
            if (target == null || source == null)
            {
                throw new ArgumentNullException("O objeto de destino ou fonte não pode ser nulo.");
            }
            else
            {
                // Properties come from the generic type arguments, not the runtime types, so
                // members declared only on a derived class are skipped.
                PropertyInfo[] sourceProperties = typeof(TSource).GetProperties();

                PropertyInfo[] targetProperties = typeof(TDest).GetProperties();

                foreach (PropertyInfo sourceProperty in sourceProperties)
                {
                    foreach (PropertyInfo targetProperty in targetProperties)
                    {
                        // No type conversion takes place, so an int source is not copied to an
                        // int? target of the same name, and reference values become shared.
                        if (sourceProperty.Name == targetProperty.Name &&
                            sourceProperty.PropertyType == targetProperty.PropertyType &&
                            targetProperty.CanWrite &&
                            sourceProperty.CanRead)
                        {
                            object value = sourceProperty.GetValue(source, null);

                            targetProperty.SetValue(target, value, null);
                        }
                    }
                }
            }
        }
    }
}
