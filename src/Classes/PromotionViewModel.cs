using System;

namespace Alridor.Classes
{
    /// <summary>
    /// One dashboard banner page: a product promotion, a free gift or a news banner. It travels to
    /// its page fragment as JSON in the fragment arguments.
    /// </summary>
    public class PromotionViewModel
    {
        public int BannerId { get; set; }
        public string Caption { get; set; }
        public string Description { get; set; }
        public DateTime? EndDate { get; set; }
        public int FreeGiftId { get; set; }
        public int Id { get; set; }
        public int ImageId { get; set; }
        public bool IsBolton { get; set; }
        public bool IsGift { get; set; }
        public bool IsPromotiom { get; set; }
        public bool IsPromotiomTraffic { get; set; }
        public bool IsService { get; set; }
        public bool IsTopUp { get; set; }
        public string Link { get; set; }
        public PrdProductPrice Price { get; set; }
        public int ProductId { get; set; }
        public int PromotionIndex { get; set; }
        public string Title { get; set; }
        public PrdProductSpecification[] Specifications { get; set; }
        public bool UnlimitedService { get; set; }
        public int? WorkflowId { get; set; }
        public string SecondaryCode { get; set; }
        public string Image { get; set; }
    }
}
