/*
 * Contract for a callback taking a property name and a modify flag.
 */
namespace CALVETO.Framework
{
    public interface IModifiable
    {
        void OnPropertyChanged(string name, bool modify);
    }
}
