/*
 * Data of one banner: its id, two image strings, a link and a title.
 */
namespace Alridor.Classes
{
    public class BannerViewModel
    {
        public int Id { get; set; }
        public string Image { get; set; }
        public string ImageSmall { get; set; }
        public string Link { get; set; }
        public string Title { get; set; }
    }
}
