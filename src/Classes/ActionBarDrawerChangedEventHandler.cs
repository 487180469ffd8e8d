/*
 * Handler signature for drawer change events: sender plus drawer event arguments.
 */
using System;

namespace Alridor.Classes
{
    public delegate void ActionBarDrawerChangedEventHandler(Object s, ActionBarDrawerEventArgs e);
}
