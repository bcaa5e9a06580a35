using System.Windows.Forms;

using DordeRo;

namespace DordeRo.Model.Pdf.Pages
{
    /// <summary>
    /// The messagebox buttons enumeration type.
    /// </summary>
    public enum MessageboxButtons
    {
        /// <summary>
        /// Shows <see cref="MessageboxResult.Ok"/> button
        /// </summary>
        Ok,
        /// <summary>
        /// Shows <see cref="MessageboxResult.Ok"/> and <see cref="MessageboxResult.Cancel"/> buttons
        /// </summary>
        OKCancel,
        /// <summary>
        /// Shows <see cref="MessageboxResult.Abort"/>, <see cref="MessageboxResult.Retry"/>, <see cref="MessageboxResult.Ignore"/> 
        /// </summary>
        AbortRetryIgnore,
        /// <summary>
        /// Shows <see cref="MessageboxResult.Yes"/>, <see cref="MessageboxResult.No"/> and <see cref="MessageboxResult.Cancel"/>
        /// </summary>
        YesNoCancel,
        /// <summary>
        /// Shows <see cref="MessageboxResult.Yes"/> and <see cref="MessageboxResult.No"/>
        /// </summary>
        YesNo,
        /// <summary>
        /// Shows <see cref="MessageboxResult.Retry"/> and <see cref="MessageboxResult.Cancel"/>
        /// </summary>
        RetryCancel
    }
    /// <summary>
    /// The messagebox icon enumeration type.
    /// </summary>
    public enum MessageboxIcon
    {
        /// <summary>
        /// Specifies that the messagebox will not use any icon.
        /// </summary>
        None = 0,
        /// <summary>
        /// The messagebox will be displayed with error icon.
        /// </summary>
        Error = 16,
        /// <summary>
        /// The messagebox will be displayed with hand icon, same as error.
        /// </summary>
        Hand = 16,
        /// <summary>
        /// The messagebox will be displayed with stop icon, same as error.
        /// </summary>
        Stop = 16,
        /// <summary>
        /// The messagebox will be displayed with question mark icon.
        /// </summary>
        Question = 32,
        /// <summary>
        /// The messagebox will be displayed with exclamation point icon.
        /// </summary>
        Exclamation = 48,
        /// <summary>
        /// The messagebox will be displayed with warning icon, same as exclamation.
        /// </summary>
        Warning = 48,
        /// <summary>
        /// The messagebox will be displayed with information icon.
        /// </summary>
        Information = 64,
        /// <summary>
        /// The messagebox will be displayed with asterisk icon, same as information.
        /// </summary>
        Asterisk = 64,
    }
    /// <summary>
    /// The enumeration of messagebox results.
    /// </summary>
    public enum MessageboxResult
    {
        /// <summary>
        /// No button selected.
        /// </summary>
        None = 0,
        /// <summary>
        /// User has selected "Ok" button.
        /// </summary>
        Ok,
        /// <summary>
        /// User has selected "Cancel" button.
        /// </summary>
        Cancel,
        /// <summary>
        /// User has selected "Abort" button.
        /// </summary>
        Abort,
        /// <summary>
        /// User has selected "Retry" button.
        /// </summary>
        Retry,
        /// <summary>
        /// User has selected "Ignore" button.
        /// </summary>
        Ignore,
        /// <summary>
        /// User has selected "Yes" button.
        /// </summary>
        Yes,
        /// <summary>
        /// User has selected "No" button.
        /// </summary>
        No
    }
}
