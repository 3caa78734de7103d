/*
 * Empty public type with only a parameterless constructor and no state.
 */
namespace Drarevex
{
    public class Theme
    {
        public Theme()
        {
        }
    }
}
