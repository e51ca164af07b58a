/*
 * Opens MainPage inside a NavigationPage, so other pages can be pushed over it.
 */
using Xamarin.Forms;

namespace MobileExamDua
{
    public class App : Application
    {
        public App()
        {
            MainPage = new NavigationPage(new MainPage());
        }
    }
}
