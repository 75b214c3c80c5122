/*
 * Has no fields or behavior, and its constructor does nothing.
 */
namespace lormero.Negocio.CorreiosAPI
{
    public class RangeTags
    {
        public RangeTags()
        {

        }
    }
}
