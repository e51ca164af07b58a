// Stand-in for Xamarin.Forms (not served): what MainPage, App, the phone and tests call.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace Xamarin.Forms
{
    public class VisualElement
    {
        public bool IsVisible { get; set; } = true;
        public List<VisualElement> Children { get; } = new();
    }

    public class Grid : VisualElement { }
    public class Image : VisualElement { }
    public class Label : VisualElement { public string Text { get; set; } }
    public class WebView : VisualElement { public string Source { get; set; } }

    public class Button : VisualElement
    {
        public string Text { get; set; }
        public event EventHandler Clicked;
        public void SendClicked() => Clicked?.Invoke(this, EventArgs.Empty);
    }

    public class Page : VisualElement
    {
        internal Dictionary<string, object> names = new();
        public NavigationPage Navigation { get; internal set; }
        public T FindByName<T>(string name) => (T)names.GetValueOrDefault(name);

        /// <summary>
        /// Prints the alert and reads the answer from console input, returning true only when that
        /// line equals accept; Xamarin.Forms shows a dialog instead.
        /// </summary>
        public Task<bool> DisplayAlert(string title, string message, string accept, string cancel)
        {
            Console.WriteLine($"{title}: {message} [{accept}/{cancel}]");
            return Task.FromResult(Console.ReadLine() == accept);
        }

        protected virtual bool OnBackButtonPressed() => false;
        public bool SendBackButtonPressed() => OnBackButtonPressed();
    }

    public class ContentPage : Page { }

    public class NavigationPage : Page
    {
        readonly Stack<Page> pages = new();
        public NavigationPage(Page root) => PushAsync(root);
        public Page CurrentPage => pages.Peek();

        public Task PushAsync(Page page)
        {
            page.Navigation = this;
            pages.Push(page);
            return Task.CompletedTask;
        }

        public Task PopAsync() => Task.FromResult(pages.Pop());
        protected override bool OnBackButtonPressed() => CurrentPage.SendBackButtonPressed() || pages.Count > 1 && pages.TryPop(out _);
    }

    public class Application { public Page MainPage { get; set; } }

    // Posted work runs after the input, as on a phone.
    public static class Device
    {
        static readonly Queue<Action> queue = new();
        public static void BeginInvokeOnMainThread(Action action) => queue.Enqueue(action);
        public static void RunQueue() { while (queue.TryDequeue(out var action)) action(); }
    }
}

namespace Xamarin.Forms.Xaml
{
    // Builds the views of the embedded XAML; the rest is for a renderer.
    public static class Extensions
    {
        public static void LoadFromXaml(Page page, Type callingType)
        {
            Fill(page, XElement.Load(callingType.Assembly.GetManifestResourceStream(callingType.Name + ".xaml")), page);
        }

        static VisualElement Fill(VisualElement view, XElement element, Page page)
        {
            // Only Name, Text and Clicked attributes take effect here; Xamarin.Forms applies every
            // attribute, such as IsVisible, which this loop ignores.
            foreach (var attribute in element.Attributes())
            {
                if (attribute.Name.LocalName == "Name") page.names.TryAdd(attribute.Value, view);
                if (attribute.Name == "Text") ((dynamic)view).Text = attribute.Value;
                if (attribute.Name == "Clicked") ((Button)view).Clicked += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), page, attribute.Value);
            }
            foreach (var child in element.Elements())
                if (!child.Name.LocalName.Contains('.')) view.Children.Add(Fill((VisualElement)Activator.CreateInstance(Type.GetType("Xamarin.Forms." + child.Name.LocalName)), child, page));
            return view;
        }
    }
}
