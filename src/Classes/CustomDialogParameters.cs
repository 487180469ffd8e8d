/*
 * Carries the settings that a CustomDialog copies in its constructor.
 */
namespace Alridor.Classes {

    /*  Class for sending parameters for customizing a new CustomDialog.  */

    public class CustomDialogParameters {

        /// <summary>
        /// These default to empty strings, so an unset label hides its button, because CustomDialog
        /// treats blank labels as absent.
        /// </summary>
        public string title { get; set; } = "";
        public string message { get; set; } = "";
        public string btnOkLabel { get; set; } = "";
        public string btnCancelLabel { get; set; } = "";

        public DialogActionMethod btnOkAction { get; set; }
        public object btnOkActionParams { get; set; }

        public DialogActionMethod btnCancelAction { get; set; }
        public object btnCancelActionParams { get; set; }

    }

}
