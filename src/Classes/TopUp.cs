/*
 * Shape of a top-up product with code, texts, price, priority, specifications and an optional
 * workflow id; getSelectedTopUpOrg in ShoppingCartData fills it member by member from the selected
 * TopUpViewModel.
 */
using Android.Content.Res;
using Android.Runtime;

namespace Alridor.Classes
{
    public class TopUp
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
        public int? WorkflowId { get; set; }
        public string SecondaryCode { get; set; }
    }
}
