// As the Xamarin.Forms XAML build writes it from MainPage.xaml.
using Xamarin.Forms;

namespace MobileExamDua
{
    public partial class MainPage
    {
        private Grid Welcome, ExamContainer;
        private Label LabelResult;
        private WebView ExamView;

        private void InitializeComponent()
        {
            Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(MainPage));
            Welcome = this.FindByName<Grid>("Welcome");
            ExamContainer = this.FindByName<Grid>("ExamContainer");
            LabelResult = this.FindByName<Label>("LabelResult");
            ExamView = this.FindByName<WebView>("ExamView");
        }
    }
}
