/*
 * Holds one free gift's id, caption title and subtitle, and the names of its full and small
 * images.
 */
namespace Alridor.Classes
{
    public class FreeGiftViewModel
    {
        public int FreeGiftId { get; set; }

        public string CaptionTitle { get; set; }

        public string CaptionSubTitle { get; set; }

        public string ImageName { get; set; }

        public string SmallImageName { get; set; }
    }
}
