/*
 * Top-up product as held in the shopping cart: the same product members that getSelectedTopUpOrg
 * copies into TopUp, plus display and selection data such as image path, short title, gift
 * caption, traffic and month values and a Selected flag, which that copy leaves out.
 */
using Android.Content.Res;
using Android.Runtime;

namespace Alridor.Classes
{
    public class TopUpViewModel
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public int Id { get; set; }
        public ProductLegacy Legacy { get; set; }
        public PrdProductPrice Price { get; set; }
        public int Priority { get; set; }
        public string Properties { get; set; }
        public int SortOrder { get; set; }
        public PrdProductSpecification[] Specifications { get; set; }
        public string Title { get; set; }
        public int iTopUpTimeMonth { get; set; }
        public int iTopUpTraffic { get; set; }
        public bool UnlimitedTraffic { get; set; }
        public string ImagePath { get; set; }
        public bool Selected { get; set; }
        public string ShortTitle { get; set; }
        public string GiftCaption { get; set; }
        public int? WorkflowId { get; set; }
        public string SecondaryCode { get; set; }
    }
}
