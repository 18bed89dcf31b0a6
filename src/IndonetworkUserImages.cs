/*
 * Plain settable data holder for one image: id, url, height and external_id.
 */
namespace Obsalin
{
    public class IndonetworkUserImages
    {
        public string external_id {  get; set; }
        public int height { get; set; }
        public long Id {  get; set; }
        public string Url { get; set; }
    }
}
