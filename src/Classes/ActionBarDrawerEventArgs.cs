/*
 * Empty event arguments that carry no data beyond the base EventArgs.
 */
using System;

namespace Alridor.Classes
{
    public class ActionBarDrawerEventArgs : EventArgs
    {
    }
}
