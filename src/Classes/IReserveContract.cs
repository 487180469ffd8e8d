/*
 * Contract for activating a reserved contract, given a context and a refresh callback.
 */
using Android.Content;
using System;

namespace Alridor.Classes
{
    public interface IReserveContract
    {
        bool ReserveContractActivation(Context context, Action RefreshMethod);
    }
}
