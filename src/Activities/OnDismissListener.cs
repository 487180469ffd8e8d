/*
 * Adapts a C# callback to Android's dialog dismiss listener, so that dismissing the dialog runs
 * the stored action.
 */
using System;
using Android.Content;

namespace Alridor.Activities
{
    public sealed class OnDismissListener
           : Java.Lang.Object, IDialogInterfaceOnDismissListener
    {
        readonly Action action;

        public OnDismissListener(Action action)
        {
            this.action = action;
        }

        public void OnDismiss(IDialogInterface dialog)
        {
            action();
        }
    }
}
