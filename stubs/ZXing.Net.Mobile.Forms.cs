// Stand-in for ZXing.Net.Mobile.Forms, which no registry serves: there is no camera, so Scan(text)
// plays a QR code of that text being read.
using Xamarin.Forms;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingScannerPage : ContentPage
    {
        public delegate void ScanResultDelegate(Result result);
        public event ScanResultDelegate OnScanResult;

        /// <summary>
        /// This raises the event on the calling thread; the library raises it off the UI thread.
        /// </summary>
        public void Scan(string text) => OnScanResult?.Invoke(new Result(text, null, null, BarcodeFormat.QR_CODE));
    }
}
