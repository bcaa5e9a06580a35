using System;

namespace DordeRo.Imaging
{
    /// <summary>
    /// Define arguments to callback event for scan action
    /// </summary>
    public class ScanEventArgs : EventArgs
    {
        /// <summary>
        /// Starts false and is only changed through the Cancel setter.
        /// </summary>
        private bool cancel;
        private ScanAction action;
        private string  filePath;
        private ScanEventResult result;

        /// <summary>
        /// Create instance of scan event arguments
        /// </summary>
        /// <param name="theAction">Action which cause this event</param>
        /// <param name="myFilePath">Image file from scan</param>
        /// <param name="scanresult">Result of scan event</param>
        public ScanEventArgs( ScanAction theAction, string myFilePath, ScanEventResult scanresult = ScanEventResult.Successful)
        {
            // Result defaults to Successful, so senders only need to pass it for a failure.
            cancel = false;
            action = theAction;
            filePath = myFilePath;
            result = scanresult;
        }

        /// <summary>
        /// Client can set this to indicate they are cancelling  scan, this is only valid if this scan event is ScanAction.New
        /// </summary>
        public bool Cancel 
        {
            // Scanners.OnRaiseScanNotification hands this value back to its caller after all
            // handlers have run. A later handler can overwrite an earlier one's choice.
            get {return cancel;}
            set {cancel = value;}
        }

        /// <summary>
        /// What action caused this event to be triggered
        /// </summary>
        public ScanAction Action { get { return action; } }


        /// <summary>
        /// The path to the image file which is scanned and is the result of this event
        /// This is only set for ScanAction.Scan 
        /// </summary>
        public string Image { get { return filePath; } }

        /// <summary>
        /// The Result if any which occured after the scan action.
        /// This is only valid for a ScanAction which is not ScanAction.New and should be checked when you receive the Scan.Done event
        /// </summary>
        public ScanEventResult Result
        {
            get { return result; }
            set { result = value; }
        }

    }
}
