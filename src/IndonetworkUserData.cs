/*
 * Carries one user record as plain properties whose lower-case, underscored names are used as they
 * stand. Each property only reads and writes its own private field, with no checks or conversion.
 * Nested values use the IndonetworkUserImages and IndonetworkShowroomAddress types.
 */
using System.Diagnostics;

namespace Obsalin
{
    public class IndonetworkUserData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string cf;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool cg;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool ch;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int ci;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IndonetworkUserImages[] cj;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool ck;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool cl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool cm;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string cn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object co;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string cp;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool cq;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string cr;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IndonetworkShowroomAddress cs;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct;

        public string about
        {
            get => cf;
            set => cf = value;

        }

        public bool anonymous
        {
            get => cg;
            set => cg = value;

        }

        public bool has_phone
        {
            get => ch;
            set => ch = value;

        }

        /// <summary>
        /// Because id is an int, it holds values only up to 2,147,483,647. When left unset it reads
        /// 0, which looks the same as a real zero.
        /// </summary>
        public int id
        {
            get => ci;
            set => ci = value;

        }

        /// <summary>
        /// images stays null, not an empty array, until something assigns it, so readers must check
        /// it before indexing or looping.
        /// </summary>
        public IndonetworkUserImages[] images
        {
            get => cj;
            set => cj = value;

        }

        public bool is_banned
        {
            get => ck;
            set => ck = value;

        }

        public bool is_business
        {
            get => cl;
            set => cl = value;

        }

        public bool is_phone_visible
        {
            get => cm;
            set => cm = value;

        }

        public string lang
        {
            get => cn;
            set => cn = value;

        }

        /// <summary>
        /// locations is typed object, so it accepts any shape. When Json.NET fills it, the value
        /// arrives as a JToken such as a JArray or JObject, or as a plain primitive, and callers
        /// must inspect it before use.
        /// </summary>
        public object locations
        {
            get => co;
            set => co = value;

        }

        public string name
        {
            get => cp;
            set => cp = value;

        }

        public bool name_provided
        {
            get => cq;
            set => cq = value;

        }

        /// <summary>
        /// Nothing here ties phone to has_phone or is_phone_visible, since each is set on its own,
        /// so read them together rather than assume one implies another.
        /// </summary>
        public string phone
        {
            get => cr;
            set => cr = value;

        }

        public IndonetworkShowroomAddress showroom_address
        {
            get => cs;
            set => cs = value;

        }

        public string verification_status
        {
            get => ct;
            set => ct = value;

        }
    }
}
