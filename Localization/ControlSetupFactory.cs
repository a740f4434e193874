/*
 * Abstract factory producing ControlSetup instances from two integer arguments, with a separate
 * Initialize step.
 */
using System; using System.Runtime.CompilerServices;

namespace Localization
{
    internal abstract class ControlSetupFactory
    {
        internal abstract ControlSetup CreateSetup(int check1, int check2);

        internal abstract void Initialize();
    }
}
