/*
 * Plain data holder for one item on the purchase review screen. The bolton review adapter reads
 * Price.TotalPrice, CaptionTitle, ImagePath, IsBolton and IsTopUp from it. IsBolton is checked
 * before IsTopUp, so an item with both set is shown with its URL image. Price may be null, in
 * which case that adapter shows a dash.
 */
using Alridor;
using System;
using System.Json;
namespace Alridor.Classes
{
	public class ReviewPurchaseViewModel
	{
		public string Code { get; set; }
		public string Description { get; set; }
		public int Id { get; set; }
		public PrdProductPrice Price { get; set; }
		public int Priority { get; set; }
		public string Properties { get; set; }
		public int SortOrder { get; set; }
		public string Title { get; set; }
		public string CaptionTitle { get; set; }
		public string TrafficType { get; set; }
		public string ServiceSpeed { get; set; }
		public int iServiceSpeed { get; set; }
		public int iServiceSpeedKbps { get; set; }
		public string ServiceSpeedUnit { get; set; }
		public string ServiceTime { get; set; }
		public int iServiceTimeMonth { get; set; }
		public string ServiceTraffic { get; set; }
		public int iServiceTraffic { get; set; }
		public bool UnlimitedService { get; set; }
		public bool UnlimitedNightly { get; set; }
		public Int64 ServicePrice { get; set; }
		public Int64 ServiceTotalPrice { get; set; }
		public Int64 ServiceTotalPriceAfterVat { get; set; }
		public Int64 ServicePriceDiscount { get; set; }
		public string ImagePath { get; set; }
		public bool IsBolton { get; set; }
		public bool IsTopUp { get; set; }
		public int? WorkflowId { get; set; }
		public string SecondaryCode { get; set; }
	}
}
