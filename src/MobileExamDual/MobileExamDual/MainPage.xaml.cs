/*
 * Opens a ZXing scanner page, shows the scanned text in a label and loads it as ExamView's source,
 * then swaps the welcome panel for the exam panel. While the exam panel is showing, the back
 * button asks for confirmation and, if the user agrees, returns the page to its welcome state.
 */
using System;

using Xamarin.Forms;

//Import for ZXing
using ZXing.Net.Mobile.Forms;
namespace MobileExamDua
{
    public partial class MainPage : ContentPage
    {
        public MainPage()
        {
            InitializeComponent();
            // The exam panel starts hidden so only the welcome panel shows until a scan succeeds.
            ExamContainer.IsVisible = false;
        }


        private async void ScanBtn_Clicked(object sender, EventArgs e)
        {
            //Create object of ZXingScannerPage
            var scan = new ZXingScannerPage();

            //Push ZXingScannerPage
            await Navigation.PushAsync(scan);

            //Listening event when a code is scanned
            scan.OnScanResult += (result) =>
            {
                //Navigation.PopAsync() has to run on the main thread
                Device.BeginInvokeOnMainThread(async () =>
                {
                    
                    // The scanner is popped before the views are updated, so this page is on top
                    // again when the exam panel appears.
                    await Navigation.PopAsync();

                    //Put the result into label
                    LabelResult.Text = result.Text;
                    ExamView.Source = result.Text;
                    //Remove Welcome to show webview content
                    Welcome.IsVisible = false;
                    ExamContainer.IsVisible = true;
                    

                });
            };


        }

        protected override bool OnBackButtonPressed()
        {
            bool jadi = true;
            if (ExamContainer.IsVisible) {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    // The dialog runs from the queued lambda, after OnBackButtonPressed has
                    // already returned.
                    bool answer = await DisplayAlert("Perhatian", "Jika keluar maka akan dianggap ujian sudah selesai. Pastikan Anda telah mensubmit Form Ujian. Yakin akan keluar?", "Ya", "Tidak");

                    if (answer)
                    {
                        ExamContainer.IsVisible = false;
                        Welcome.IsVisible = true;
                        // Clearing the source drops the exam address before the welcome panel is
                        // shown again.
                        ExamView.Source = "";
                    }
                    else {
                        jadi = false;
                    }
                });
            }

            // Returning true marks the back press as handled, so the platform does not close the
            // page itself.
            return jadi;
        }
    }

}
