/*
 * Checks MainPage through the stub phone: start shows Welcome, tapping ScanBtn and scanning a URL
 * loads it in ExamView and shows ExamContainer, and back's answer decides which grid shows.
 */
using Xamarin.Forms;
using Xunit;
using ZXing.Net.Mobile.Forms;

public class MainPageTests
{
    readonly NavigationPage phone = (NavigationPage)new MobileExamDua.App().MainPage;

    (bool Welcome, bool Exam) Shown() => (View<Grid>("Welcome").IsVisible, View<Grid>("ExamContainer").IsVisible);

    T View<T>(string name) => phone.CurrentPage.FindByName<T>(name);

    [Fact]
    public void StartShowsWelcome() => Assert.Equal((true, false), Shown());

    [Fact]
    public void ScanOpensExam()
    {
        View<Button>("ScanBtn").SendClicked();
        ((ZXingScannerPage)phone.CurrentPage).Scan("http://localhost/ujian/1");
        Device.RunQueue();
        Assert.Equal("http://localhost/ujian/1", View<WebView>("ExamView").Source);
        Assert.Equal((false, true), Shown());
    }

    [Theory]
    [InlineData("Ya", true)]
    [InlineData("Tidak", false)]
    public void BackAsks(string answer, bool welcome)
    {
        ScanOpensExam();
        // The back alert reads its answer from console input, so the answer is queued before back
        // is pressed.
        System.Console.SetIn(new System.IO.StringReader(answer));
        phone.SendBackButtonPressed();
        Device.RunQueue();
        Assert.Equal((welcome, !welcome), Shown());
    }
}
