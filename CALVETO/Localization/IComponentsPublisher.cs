/*
 * Contract exposing a System.ComponentModel ComponentCollection through a read-only Components
 * property.
 */
using System.ComponentModel;

namespace CALVETO.Localization
{
    public interface IComponentsPublisher
    {
        ComponentCollection Components { get; }
    }
}
