using Xamarin.Forms;
using Xunit;

public class MainPageTests
{
    readonly NavigationPage phone = (NavigationPage)new MobileExamDua.App().MainPage;

    (bool Welcome, bool Exam) Shown() => (View<Grid>("Welcome").IsVisible, View<Grid>("ExamContainer").IsVisible);

    T View<T>(string name) => phone.CurrentPage.FindByName<T>(name);

    [Fact]
    public void StartShowsWelcome() => Assert.Equal((true, false), Shown());
}
