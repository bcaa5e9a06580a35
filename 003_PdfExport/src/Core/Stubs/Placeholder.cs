/*
 * Declares an empty static Initialize method that does nothing when called.
 */
namespace Core.Stubs
{

    class Placeholder
    {

        internal static void Initialize()
        {
        }

    }

}
