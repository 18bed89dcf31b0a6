/*
 * Holds the program's user-editable settings as a plain object. Each public property reads and
 * writes one private field with no checks, and the parameterless constructor fills in starting
 * values. With only get/set properties and a no-argument constructor, Json.NET can create an
 * instance and then overwrite just the keys present in its input, leaving the constructor defaults
 * for any keys that are missing.
 */
using Newtonsoft.Json;
using System.Diagnostics;

namespace Obsalin
{
    public class AppSettings
    {
        /// <summary>
        /// Every backing field carries DebuggerBrowsable Never, so a debugger's watch view lists
        /// only the matching properties instead of showing each value twice.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string phoneFormat;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string filterPhoneInitial;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string username;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string password;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isSaveOnlyHasPhone;

        /// <summary>
        /// The three Min/Max pairs below form ranges. The setters accept any int, including
        /// negatives or a Min above its Max, so code that picks a value between them must keep that
        /// order itself.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int intervalListMin;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int intervalListMax;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int intervalNextPageMin;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int intervalNextPageMax;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int intervalDetailMin;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int intervalDetailMax;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string filterUrls;

        public string PhoneFormat
        {
            get => phoneFormat;
            set => phoneFormat = value;

        }

        public string FilterPhoneInitial
        {
            get => filterPhoneInitial;
            set => filterPhoneInitial = value;

        }

        public string Username
        {
            get => username;
            set => username = value;

        }

        public string Password
        {
            get => password;
            set => password = value;

        }

        public bool IsSaveOnlyHasPhone
        {
            get => isSaveOnlyHasPhone;
            set => isSaveOnlyHasPhone = value;

        }

        public int IntervalListMin
        {
            get => intervalListMin;
            set => intervalListMin = value;

        }

        public int IntervalListMax
        {
            get => intervalListMax;
            set => intervalListMax = value;

        }

        public int IntervalNextPageMin
        {
            get => intervalNextPageMin;
            set => intervalNextPageMin = value;

        }

        public int IntervalNextPageMax
        {
            get => intervalNextPageMax;
            set => intervalNextPageMax = value;

        }

        public int IntervalDetailMin
        {
            get => intervalDetailMin;
            set => intervalDetailMin = value;

        }

        public int IntervalDetailMax
        {
            get => intervalDetailMax;
            set => intervalDetailMax = value;

        }

        public string FilterUrls
        {
            get => filterUrls;
            set => filterUrls = value;

        }

        /// <summary>
        /// Sets starting values that stand until a caller or a deserializer replaces them. The
        /// account fields start as empty strings rather than null, IsSaveOnlyHasPhone starts off,
        /// and each interval pair starts as the range 1 to 5.
        /// </summary>
        public AppSettings()
        {
            // PhoneFormat, FilterPhoneInitial and FilterUrls are not set from literal strings but
            // from whatever Module1.SERT returns for the given string and number, so their actual
            // defaults are known only at run time.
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
