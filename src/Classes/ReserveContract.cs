/*
 * Runs a two-step confirmation for activating the user's reserved contract, offered only when the
 * shared preference profileReservedContract holds a non-blank value. The first dialog asks and the
 * second warns. Only the second dialog's confirm button calls Services.ActiveReserveContract,
 * passing the stored loginName and pass preferences, with a progress dialog shown during the call.
 * A JSON result whose text is exactly true clears the stored reserved contract, shows a success
 * message, reloads the profile from the server and then calls the optional refresh callback. Any
 * other result shows a failure message, and a null result or an exception shows a
 * service-unavailable message.
 */
using System;
using System.Text;
using System.Net.Http;
using System.Net.Http.Headers;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Android.Provider;
using Android.Graphics;
using System.Json;
using Flurl.Http;

namespace Alridor.Classes
{
	public class ReserveContract : IReserveContract
	{
		/// <summary>
		/// Returns straight away when context is null or no reserved contract is stored. Otherwise
		/// it shows the first dialog and returns; the service call happens later, inside the button
		/// callbacks.
		/// </summary>
		public bool ReserveContractActivation(Context context, Action RefreshMethod = null)
		{
			var retval = false;

			if (context == null)
			{
				return retval;
			}

			var util = new Utility();

			if (!string.IsNullOrWhiteSpace(util.RetrieveFromSharedPrefString("profileReservedContract", string.Empty)))
			{
				AlertDialog.Builder alert = new AlertDialog.Builder(context);
				alert.SetTitle("توجه");
				alert.SetMessage(context.Resources.GetString(Resource.String.activeReserveContractMessage));
				alert.SetPositiveButton("بله", (senderAlert, args) =>
				{
					var b = new AlertDialog.Builder(context);
					b.SetTitle("هشدار");
					b.SetMessage(context.Resources.GetString(Resource.String.reallyActiveReserveContractMessage));
					b.SetPositiveButton("تایید", async (senderAlert2, args2) =>
					{
						JsonValue result = null;
						// The context is cast to Activities.Home here, in finally and after
						// success, so this flow needs the passed context to be that activity. The
						// progress dialog is hidden in finally, whether the call succeeds or
						// throws.
						try
						{

							((Activities.Home)context).ShowProgressDialog("");

							var svc = new Services();
							string loginName = util.RetrieveFromSharedPrefString("loginName", String.Empty);
							string password = util.RetrieveFromSharedPrefString("pass", String.Empty);
							result = await svc.ActiveReserveContract(context.Resources.GetString(Resource.String.urlGetAlriDorServices), loginName, password);

						}
						catch (Exception ex)
						{
							// An exception is treated like a null result, so it ends in the
							// service-unavailable dialog below.
							result = null;
						}
						finally
						{
							((Activities.Home)context).HideProgressDialog();
						}

						if (result == null)
						{
							alert = new AlertDialog.Builder(context);
							alert.SetTitle("توجه");
							alert.SetMessage(context.Resources.GetString(Resource.String.serviceNotAvailable));
							alert.SetPositiveButton("بستن", (senderAlert3, args3) =>
							{
							});
							Dialog resultDialog = alert.Create();
							resultDialog.Show();
							return;
						}

						// Compares the serialized JSON text, so only a boolean true counts as
						// success; a JSON string "true" serializes with quotes and does not match.
						if (result.ToString() == "true")
						{
							retval = true;

							// Blanking the preference makes later calls skip the dialogs, because
							// the check above needs a non-blank value.
							util.SaveToSharedPref("profileReservedContract", "");


							alert = new AlertDialog.Builder(context);
							alert.SetTitle("توجه");
							alert.SetMessage(context.Resources.GetString(Resource.String.successfulCancelCurrentActiveContract));
							alert.SetPositiveButton("بستن", (senderAlert3, args3) =>
							{
							});
							Dialog resultDialog = alert.Create();
							resultDialog.Show();

							// The success dialog is shown before the profile reload is awaited.
							// RefreshMethod runs only after that reload finishes, which is called
							// with timeOut 0 and ignoreEnterDate set.
							await ((Activities.Home)context).GetUserProfileFromServer(ignoreEnterDate: true, timeOut: 0);


							if (RefreshMethod != null) RefreshMethod.Invoke();
						}
						else
						{
							alert = new AlertDialog.Builder(context);
							alert.SetTitle("توجه");
							alert.SetMessage(context.Resources.GetString(Resource.String.unsuccessfulCancelCurrentActiveContract));
							alert.SetPositiveButton("بستن", (senderAlert3, args3) =>
							{
							});
							Dialog resultDialog = alert.Create();
							resultDialog.Show();
						}
					});
					b.SetNegativeButton("انصراف", (senderAlert2, args2) =>
					{
						return;
					});
					Dialog d = b.Create();
					d.Show();

				});
				alert.SetNegativeButton("خیر", (senderAlert, args) =>
				{
					return;
				});
				Dialog dialog = alert.Create();
				dialog.Show();

			}

			return retval;
		}
	}
}
