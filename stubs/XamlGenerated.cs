// Stand-in for the code that the UWP XAML compiler writes at build time from App.xaml and
// MainPage.xaml (InitializeComponent, the x:Name fields and Main). That compiler ships only with
// Visual Studio on Windows; this file lets the project compile off Windows and is never used there.
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace RxSample.Part5
{
    public sealed partial class App
    {
        static void Main(string[] args)
        {
            Application.Start(p => new App());
        }

        private void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("ms-appx:///App.xaml"));
        }
    }

    public sealed partial class MainPage
    {
        private TextBox tb;
        private WebView wv;

        private void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("ms-appx:///MainPage.xaml"));
            this.tb = (TextBox)this.FindName("tb");
            this.wv = (WebView)this.FindName("wv");
        }
    }
}
