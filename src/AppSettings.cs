using Newtonsoft.Json;
using System.Diagnostics;

namespace Obsalin
{
    public class AppSettings
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string br;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string bs;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string bt;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string bu;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool bv;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int bw;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int bx;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int bz;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int ca;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int cb;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int cc;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string cd;

        public string PhoneFormat
        {
            get => br;
            set => br = value;

        }

        public string FilterPhoneInitial
        {
            get => bs;
            set => bs = value;

        }

        public string Username
        {
            get => bt;
            set => bt = value;

        }

        public string Password
        {
            get => bu;
            set => bu = value;

        }

        public bool IsSaveOnlyHasPhone
        {
            get => bv;
            set => bv = value;

        }

        public int IntervalListMin
        {
            get => bw;
            set => bw = value;

        }

        public int IntervalListMax
        {
            get => bx;
            set => bx = value;

        }

        public int IntervalNextPageMin
        {
            get => bz;
            set => bz = value;

        }

        public int IntervalNextPageMax
        {
            get => ca;
            set => ca = value;

        }

        public int IntervalDetailMin
        {
            get => cb;
            set => cb = value;

        }

        public int IntervalDetailMax
        {
            get => cc;
            set => cc = value;

        }

        public string FilterUrls
        {
            get => cd;
            set => cd = value;

        }

        public AppSettings()
        {
            PhoneFormat = Module1.SERT("ᗫᗨᗤᖧᗧᗻᖤᗭᗨᗽᗨᖧᗧᗬᗽᗵᗪᗻᗠᗽᗬᗦᖧᗪᗦᗤᗵᗭᗦᗼᗫᗥᗬᗪᗥᗠᗪᗢᖧᗧᗬᗽᗵᗯᗨᗪᗬᗫᗦᗦᗢᖧᗧᗬᗽᗵᗯᗪᗮᖤᗨᗹᗠᖧᗬᗱᗹᗦᗧᗬᗨᖧᗪᗦᗤᗵᗮᗦᗦᗮᗥᗬᖤᗨᗧᗨᗥᗰᗽᗠᗪᗺᖧᗪᗦᗤᗵᗮᗦᗦᗮᗥᗬᗨᗭᗺᗬᗻᗿᗠᗪᗬᗺᖧᗪᗦᗤᗵᗮᗦᗦᗮᗥᗬᗺᗰᗧᗭᗠᗪᗨᗽᗠᗦᗧᖧᗪᗦᗤᗵᗮᗦᗦᗮᗥᗬᗼᗺᗬᗻᗪᗦᗧᗽᗬᗧᗽᖧᗪᗦᗤᗵᗮᗺᗽᗨᗽᗠᗪᖧᗪᗦᗤᗵᗤᗮᗠᗭᖧᗪᗦᗤᗵᗽᗠᗢᗽᗦᗢᖧᗪᗦᗤᗵᗽᗻᗨᗪᗢᗠᗧᗮᖧᗀᗧᗭᗦᗧᗬᗽᗾᗦᗻᗢᖤᗺᗽᖧᗪᗦᗤᗵᗾᗳᗻᗢᗽᖧᗪᗦᗤ", 487083648);
            FilterPhoneInitial = Module1.SERT("", 838901146);
            Username = "";
            Password = "";
            IsSaveOnlyHasPhone = false;
            IntervalListMin = 1;
            IntervalListMax = 5;
            IntervalNextPageMin = 1;
            IntervalNextPageMax = 5;
            IntervalDetailMin = 1;
            IntervalDetailMax = 5;
            FilterUrls = Module1.SERT("ᗫᗨᗤᖧᗧᗻᖤᗭᗨᗽᗨᖧᗧᗬᗽᗵᗪᗻᗠᗽᗬᗦᖧᗪᗦᗤᗵᗭᗦᗼᗫᗥᗬᗪᗥᗠᗪᗢᖧᗧᗬᗽᗵᗯᗨᗪᗬᗫᗦᗦᗢᖧᗧᗬᗽᗵᗯᗪᗮᖤᗨᗹᗠᖧᗬᗱᗹᗦᗧᗬᗨᖧᗪᗦᗤᗵᗮᗦᗦᗮᗥᗬᖤᗨᗧᗨᗥᗰᗽᗠᗪᗺᖧᗪᗦᗤᗵᗮᗦᗦᗮᗥᗬᗨᗭᗺᗬᗻᗿᗠᗪᗬᗺᖧᗪᗦᗤᗵᗮᗦᗦᗮᗥᗬᗺᗰᗧᗭᗠᗪᗨᗽᗠᗦᗧᖧᗪᗦᗤᗵᗮᗦᗦᗮᗥᗬᗼᗺᗬᗻᗪᗦᗧᗽᗬᗧᗽᖧᗪᗦᗤᗵᗮᗺᗽᗨᗽᗠᗪᖧᗪᗦᗤᗵᗤᗮᗠᗭᖧᗪᗦᗤᗵᗽᗠᗢᗽᗦᗢᖧᗪᗦᗤᗵᗽᗻᗨᗪᗢᗠᗧᗮᖧᗀᗧᗭᗦᗧᗬᗽᗾᗦᗻᗢᖤᗺᗽᖧᗪᗦᗤᗵᗾᗳᗻᗢᗽᖧᗪᗦᗤ", 1745687945);
        }
    }
}
