/*
 * Keeps one app-wide cart in static fields: at most one service, at most one top-up and a bolt-on
 * list that AddBolton keeps unique by Id, with itemsCount tracking how many items are held across
 * all three. Adding the first item stamps timeFirstItemAdd and removals that bring the count below
 * 1 reset it, so CheckTimeOut can empty the whole cart once hourCacheItems hours have passed since
 * then. The Org methods turn the held view models into ServiceSpec, TopUp and BoltOn objects built
 * fresh on each call. No member takes a lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Alridor.Classes
{
    public static class ShoppingCartData
    {
        /// <summary>
        /// Only returned while hasService is true; setSelectedService and ResetShoppingCart change
        /// both together, so hasService true means this is not null.
        /// </summary>
        private static ServiceViewModel SelectedService = null;
        private static bool hasService = false;

        /// <summary>
        /// Service (0 or 1) plus top-up (0 or 1) plus bolt-ons; each mutator moves it by one or by
        /// the list size, and only setListSelectedBolton recounts it.
        /// </summary>
        private static int itemsCount = 0;
        private static List<BoltOnViewModel> listSelectedBolton = new List<BoltOnViewModel>();
        /// <summary>
        /// DateTime.MinValue while the cart is empty; otherwise the local time the cart's first
        /// item was added.
        /// </summary>
        private static DateTime timeFirstItemAdd = DateTime.MinValue;
        /// <summary>
        /// Lifetime in hours that CheckTimeOut allows after the first item.
        /// </summary>
        private static int hourCacheItems = 2;

        private static TopUpViewModel SelectedTopUp = null;
        public static bool IsDispalyingForm = false;
        /// <summary>
        /// Set from ServiceList.isUpgradeService at the moment a service is chosen, so later
        /// changes there don't reach it; cleared on removal and on reset.
        /// </summary>
        public static bool currentServiceFromUpgrade = false;

        public static ServiceViewModel getSelectedService()
        {
            if(hasService)
            {
                return SelectedService;
            }
            return null;
        }

        public static void setSelectedService(ServiceViewModel service)
        {
            SelectedService = service;
            if (service != null)
            {
                // Only the first service adds to the count; swapping one for another keeps both
                // count and clock. Example: empty cart, set A gives count 1 and starts the clock;
                // set B leaves count 1 and the same start time.
                if(!hasService)
                {
                    if (itemsCount < 1)
                    {
                        timeFirstItemAdd = DateTime.Now;
                    }

                    itemsCount++;
                }
                hasService = true;
                currentServiceFromUpgrade = ServiceList.isUpgradeService;
            }
            else
            {
                // Clearing with no service held changes nothing; clearing a held service while
                // bolt-ons or a top-up remain keeps the clock running.
                if(hasService && itemsCount > 0)
                {
                    itemsCount--;
                    if(itemsCount < 1)
                    {
                        timeFirstItemAdd = DateTime.MinValue;
                    }
                }

                hasService = false;
                currentServiceFromUpgrade = false;
            }
        }

        public static void RemoveSelectedService()
        {
            setSelectedService(null);
        }

        public static bool HasService()
        {
            return hasService;
        }

        #region BoltOn

        /// <summary>
        /// The live list, not a copy: items added or removed through it don't change itemsCount.
        /// </summary>
        public static List<BoltOnViewModel> getListSelectedBolton()
        {
            return listSelectedBolton;
        }

        /// <summary>
        /// Replaces the list by reference and recomputes itemsCount from scratch, with the held
        /// service and top-up. Example: service held and 3 bolt-ons gives 4, or 5 with a top-up.
        /// </summary>
        public static void setListSelectedBolton(List<BoltOnViewModel> boltons)
        {
            listSelectedBolton = boltons;
            int held = (hasService ? 1 : 0) + (SelectedTopUp != null ? 1 : 0);
            if (boltons == null || !boltons.Any())
            {
                if(held > 0)
                {
                    itemsCount = held;
                }
                else
                {
                    itemsCount = 0;
                    timeFirstItemAdd = DateTime.MinValue;
                }
            }
            else
            {
                if (held > 0)
                {
                    itemsCount = boltons.Count + held;
                }
                else
                {
                    itemsCount = boltons.Count;
                    // Starts the clock only when the cart was empty, as adding an item does.
                    if (timeFirstItemAdd == DateTime.MinValue)
                        timeFirstItemAdd = DateTime.Now;
                }
            }
        }

        public static int GetItemsCount()
        {
            return itemsCount;
        }

        public static void AddBolton(BoltOnViewModel bolton)
        {
            if(bolton == null)
            {
                return;
            }

            // setListSelectedBolton can leave the field null, so it is rebuilt here before use.
            if(listSelectedBolton == null)
            {
                listSelectedBolton = new List<BoltOnViewModel>();
            }

            // A bolt-on whose Id is already in the list is ignored, so the count rises once per
            // Id.
            if(!listSelectedBolton.Any(b => b.Id == bolton.Id))
            {
                listSelectedBolton.Add(bolton);

                if (itemsCount < 1)
                {
                    timeFirstItemAdd = DateTime.Now;
                }

                itemsCount++;
            }
        }

        public static void RemoveBolton(BoltOnViewModel bolton)
        {
            if (bolton == null)
            {
                return;
            }

            if (listSelectedBolton == null)
            {
                return;
            }

            // The count drops only when a bolt-on with that Id was in the list.
            if(listSelectedBolton.Remove(listSelectedBolton.FirstOrDefault(b => b.Id == bolton.Id)) && itemsCount > 0)
            {
                itemsCount--;
            }

            // Runs whether or not anything was removed, so the clock is also cleared if the count
            // was already 0.
            if(itemsCount < 1)
            {
                timeFirstItemAdd = DateTime.MinValue;
            }
        }

        public static void RemoveBoltonById(int id)
        {
        
            if (id < 0)
            {
                return;
            }

            if (listSelectedBolton == null)
            {
                return;
            }

            // With no match FirstOrDefault gives null, Remove returns false and the count stays as
            // it was.
            if (listSelectedBolton.Remove(listSelectedBolton.FirstOrDefault(b => b.Id == id)) && itemsCount > 0)
            {
                itemsCount--;
            }

            if (itemsCount < 1)
            {
                timeFirstItemAdd = DateTime.MinValue;
            }
        }

        public static void RemoveAllBolton()
        {
            // An empty or null list returns at once, leaving count and clock untouched.
            if(listSelectedBolton == null || !listSelectedBolton.Any())
            {
                return;
            }

            if(itemsCount > 0)
            {
                // Takes the whole list size off in one step. Example: service, top-up and 3
                // bolt-ons give 5, which drops to 2 with the clock kept.
                itemsCount -= listSelectedBolton.Count;
            }

            listSelectedBolton.Clear();

            if(itemsCount < 1)
            {
                itemsCount = 0;
                timeFirstItemAdd = DateTime.MinValue;
            }
        }

        public static bool IsBoltonSelected(BoltOnViewModel bolton)
        {
            if(bolton == null)
            {
                return false;
            }

            if(listSelectedBolton == null)
            {
                return false;
            }

            if(listSelectedBolton.Any(b => b.Id == bolton.Id))
            { return true; }

            return false;
        }

        public static bool IsBoltonSelected(int Id)
        {
            if (listSelectedBolton == null)
            {
                return false;
            }

            if (listSelectedBolton.Any(b => b.Id == Id))
            { return true; }

            return false;
        }

        public static bool IsServiceSelected(int Id)
        {
            // hasService is checked first, so a service that was set and then removed is not
            // reported.
            if (!hasService || SelectedService == null)
            {
                return false;
            }

            return SelectedService.Id == Id;
        }

        public static bool CheckTimeOut()
        {
            bool HasTimeOut = false;
            // Times out only with items held and when first add plus hourCacheItems is strictly
            // earlier than now. Example: first add at 10:00, a check at 12:00 keeps the cart, one
            // at 12:01 resets it and returns true; an empty cart never times out.
            if (itemsCount > 0 && DateTime.Compare(timeFirstItemAdd.AddHours(hourCacheItems), DateTime.Now) < 0)
            {
                ResetShoppingCart();
                HasTimeOut = true;
            }
            return HasTimeOut;
        }

        #endregion BoltOn

        #region TopUp

        public static TopUpViewModel getSelectedTopUp()
        {
            return SelectedTopUp;
        }

        public static void setSelectedTopUp(TopUpViewModel topUp)
        {
            // The count moves only between none and some: replacing one top-up with another, or
            // clearing when none is held, leaves count and clock alone.
            if(SelectedTopUp == null && topUp != null)
            {
                if (itemsCount < 1)
                {
                    timeFirstItemAdd = DateTime.Now;
                }

                itemsCount++;
            }
            else if (SelectedTopUp != null && topUp == null)
            {
                if (itemsCount > 0)
                {
                    itemsCount--;

                    if (itemsCount < 1)
                    {
                        timeFirstItemAdd = DateTime.MinValue;
                    }
                }
            }

            // Assigned after the count logic, which has to compare against the old value.
            SelectedTopUp = topUp;
        }

        public static void RemoveSelectedTopUp()
        {
            setSelectedTopUp(null);
        }

        public static bool HasTopUp()
        {
            return SelectedTopUp != null;
        }

        public static bool HasBolton()
        {
            return listSelectedBolton != null && listSelectedBolton.Any();
        }

        public static bool IsTopUpSelected(int Id)
        {
            if (SelectedTopUp == null)
            {
                return false;
            }

            return SelectedTopUp.Id == Id;
        }

        #endregion TopUp

        public static void ResetShoppingCart()
        {
            // A new list instance, so a list taken earlier from getListSelectedBolton keeps its
            // old items.
            listSelectedBolton = new List<BoltOnViewModel>();
            SelectedService = null;
            SelectedTopUp = null;
            hasService = false;

            itemsCount = 0;
            timeFirstItemAdd = DateTime.MinValue;

            // Both ServiceList calls run after the cart fields are cleared, so anything they read
            // from the cart is already empty.
            ServiceList.EnableAllBolton();

            ServiceList.EnableAllService();
            currentServiceFromUpgrade = false;
        }

        #region Organnition

        public static ServiceSpec getSelectedServiceOrg()
        {
            if (!hasService)
            {
                return null;
            }

            // Built fresh on each call; members are assigned one by one, so any reference-typed
            // members are shared with the held view model, not cloned.
            ServiceSpec selectedService = new ServiceSpec();
            selectedService.BoltOnIds = SelectedService.BoltOnIds;
            selectedService.Code = SelectedService.Code;
            selectedService.Description = SelectedService.Description;
            selectedService.Id = SelectedService.Id;
            selectedService.Legacy = SelectedService.Legacy;
            selectedService.Price = SelectedService.Price;
            selectedService.Priority = SelectedService.Priority;
            selectedService.Properties = SelectedService.Properties;
            selectedService.SortOrder = SelectedService.SortOrder;
            selectedService.Specifications = SelectedService.Specifications;
            selectedService.Title = SelectedService.Title;
            selectedService.TopUpIds = SelectedService.TopUpIds;
            selectedService.WorkflowId = SelectedService.WorkflowId;
            selectedService.SecondaryCode = SelectedService.SecondaryCode;
            return selectedService;
        }
        public static TopUp getSelectedTopUpOrg()
        {
            if (SelectedTopUp == null)
            {
                return null;
            }

            // Same member-by-member copy; display members of TopUpViewModel such as ImagePath,
            // Selected or GiftCaption are not carried over.
            TopUp topUp = new TopUp();
            topUp.Code = SelectedTopUp.Code;
            topUp.Description = SelectedTopUp.Description;
            topUp.Id = SelectedTopUp.Id;
            topUp.Legacy = SelectedTopUp.Legacy;
            topUp.Price = SelectedTopUp.Price;
            topUp.Priority = SelectedTopUp.Priority;
            topUp.Properties = SelectedTopUp.Properties;
            topUp.SortOrder = SelectedTopUp.SortOrder;
            topUp.Specifications = SelectedTopUp.Specifications;
            topUp.Title = SelectedTopUp.Title;
            topUp.WorkflowId = SelectedTopUp.WorkflowId;
            topUp.SecondaryCode = SelectedTopUp.SecondaryCode;
            return topUp;
        }

        public static BoltOn[] getListSelectedBoltonOrg()
        {
            // Returns null, not an empty array, when no bolt-on is held.
            if (listSelectedBolton == null || !listSelectedBolton.Any())
            {
                return null;
            }
            List<BoltOn> Bolton = new List<BoltOn>();
            
            foreach (BoltOnViewModel b in listSelectedBolton)
            {
                BoltOn tempBolton = new BoltOn();
                tempBolton.Code = b.Code;
                tempBolton.DeniedBoltOnIds = b.DeniedBoltOnIds;
                tempBolton.Description = b.Description;
                tempBolton.Id = b.Id;
                tempBolton.Legacy = b.Legacy;
                tempBolton.Price = b.Price;
                tempBolton.Priority = b.Priority;
                tempBolton.Properties = b.Properties;
                tempBolton.SortOrder = b.SortOrder;
                tempBolton.Specifications = b.Specifications;
                tempBolton.Title = b.Title;
                tempBolton.WorkflowId = b.WorkflowId;
                tempBolton.SecondaryCode = b.SecondaryCode;
                Bolton.Add(tempBolton);
            }
            return Bolton.ToArray();
        }
        /// <summary>
        /// چک میکند که آیا قبلا این لیست مسدود شده است یا خیر
        /// </summary>
        public static bool IsBoltonDenied(int Id)
        {
            // Gathers the DeniedBoltOnIds of every selected bolt-on into one list without repeats,
            // then checks Id against it. Example: selected A with Id 5 denying 5 and 7, and B with
            // Id 8 denying 7 and 9, give 7 and 9, so 7 returns true and 5 false.
            List<int> deniedBolton = new List<int>();
            if (listSelectedBolton == null || !listSelectedBolton.Any())
            {
                return false;
            }

            foreach (var bolton in listSelectedBolton)
            {
                if (bolton.DeniedBoltOnIds != null)
                {
                    foreach (int deniedId in bolton.DeniedBoltOnIds)
                    {
                        // A bolt-on listing its own Id is skipped, but another selected bolt-on
                        // that lists that Id still marks it denied.
                        if (deniedId == bolton.Id)
                        {
                            continue;
                        }

                        if(!deniedBolton.Any(b => b == deniedId))
                        {
                            deniedBolton.Add(deniedId);
                        }
                    }
                }
            }

            if(deniedBolton == null || !deniedBolton.Any())
            {
                return false;
            }

            if(deniedBolton.Any(b => b == Id))
            {
                return true;
            }

            return false;
        }

        #endregion Organnition
    }
}
