/*
 * Wraps a single IndonetworkUserData in a property named data; the reference stays null until
 * something assigns it.
 */
using System.Diagnostics;

namespace Obsalin
{
    public class IndonetworkUser
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IndonetworkUserData userData;

        public IndonetworkUserData data
        {
            get => userData;
            set => userData = value;
        }
    }
}
