/*
 * Plain data holder for a showroom address, where every property is a settable string with no
 * checks.
 */
namespace Obsalin
{
    #region Indonetwork
    public class IndonetworkShowroomAddress
    {
        public string Pincode { get; set; }
        public string addressLine1 { get; set; }
        public string addressLine2 { get; set; }
        public string locality { get; set; }
        public string City { get; set; }
        public string state { get; set; }
        /// <summary>
        /// Coordinates are kept as text, not numbers.
        /// </summary>
        public string latitude { get; set; }
        public string longitude { get; set; }
    }
    #endregion
}
