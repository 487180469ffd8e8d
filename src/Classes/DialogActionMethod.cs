/*
 * Dialog button callback type; each callback receives the dialog's untyped parameter object.
 */
namespace Alridor.Classes
{
    public delegate void DialogActionMethod(object parameters);
}
