using System.Diagnostics;

namespace Obsalin
{
    public class IndonetworkUser
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IndonetworkUserData ce;

        public IndonetworkUserData data
        {
            get => ce;
            set => ce = value;
        }
    }
}
