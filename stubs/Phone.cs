// Stand-in for the phone: starts App; per line (tap NAME, scan TEXT, back) runs the posted work
// and prints what shows.
using System;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;

var phone = (NavigationPage)new MobileExamDua.App().MainPage;
var line = "";
do
{
    if (line.StartsWith("tap ")) phone.CurrentPage.FindByName<Button>(line[4..])?.SendClicked();
    if (line.StartsWith("scan ") && phone.CurrentPage is ZXingScannerPage scanner) scanner.Scan(line[5..]);
    if (line == "back" && !phone.SendBackButtonPressed()) return;
    Device.RunQueue();
    Show(phone.CurrentPage);
} while ((line = Console.ReadLine()) != null);

static void Show(VisualElement view)
{
    if (!view.IsVisible) return;
    Console.WriteLine(view switch { Label label => label.Text, Button button => button.Text, WebView web => web.Source, _ => view.GetType().Name });
    view.Children.ForEach(Show);
}
