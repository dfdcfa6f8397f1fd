/*
 * Orders action script steps of four kinds by their index fields for sorting, with nulls placed
 * after every step.
 */
using System;
using System.Collections.Generic;
using XDOP;
using log4net;
using GeneralSources.Logging;

namespace XDOPLib.Scripting
{
    class ActionComparer:IComparer<Object>
    {
        /// <summary>
        /// Two nulls also give 1, because x is checked first. Any object that is not a Query,
        /// Action or RenewSubscription is cast to Pause, so any other type throws
        /// InvalidCastException.
        /// </summary>
        public int Compare(object x, object y)
        {
            if (x == null)
            {
                return 1;
            }
            if (y == null)
            {
                return -1;
            }
            if (x == y)
            {
                return 0;
            }
            int xIndex;
            if (x is ActionScripting.Query)
            {
                xIndex = ((ActionScripting.Query)x).index;
            }
            else if (x is ActionScripting.Action)
            {
                xIndex = ((ActionScripting.Action)x).index;
            }
            else if (x is ActionScripting.RenewSubscription)
            {
                xIndex = ((ActionScripting.RenewSubscription)x).index;
            }
            else
            {
                xIndex = ((ActionScripting.Pause)x).index;
            }

            int yIndex;
            if (y is ActionScripting.Query)
            {
                yIndex = ((ActionScripting.Query)y).index;
            }
            else if (y is ActionScripting.Action)
            {
                yIndex = ((ActionScripting.Action)y).index;
            }
            else if (y is ActionScripting.RenewSubscription)
            {
                yIndex = ((ActionScripting.RenewSubscription)y).index;
            }
            else
            {
                yIndex = ((ActionScripting.Pause)y).index;
            }

            // Example: indices 2 and 5 give -1, and 5 and 2 give 1. Equal indices give 0 even for
            // different objects.
            if (xIndex == yIndex)
                return 0;
            if (xIndex > yIndex)
                return 1;
            return -1;
        }
    }
}
