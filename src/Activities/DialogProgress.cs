/*
 * Two dialog fragments that each inflate the same progress layout and add no behaviour of their
 * own. One extends the support-library DialogFragment and the other Android.App.DialogFragment, so
 * each fits its matching fragment manager.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Alridor.Classes;

namespace Alridor.Activities
{
    public class DialogProgress : Android.Support.V4.App.DialogFragment
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.LayoutProgressView, container, false);
        }

    }

    public class DialogProgress1 : DialogFragment
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
           Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.LayoutProgressView, container, false);
        }
    }
}
