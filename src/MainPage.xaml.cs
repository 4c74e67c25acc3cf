/*
 * Wires the search box to the web view with Reactive Extensions: trimmed text is throttled and
 * deduplicated, then on the UI context either navigates to a mobile Wikipedia article or stops the
 * view. Navigation start, completion and failure events are merged into one logged stream.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reactive.Linq;
using Windows.UI.Xaml.Controls;
using System.Reactive;
using System.Threading;

namespace RxSample.Part5
{
    public sealed partial class MainPage : Page
    {
        public MainPage()
        {
            this.InitializeComponent();

            this.NavigationCacheMode = Windows.UI.Xaml.Navigation.NavigationCacheMode.Enabled;

            this.tb.Text = string.Empty;

            var textChanged = Observable
                .FromEventPattern<TextChangedEventArgs>(this.tb, "TextChanged")
                .Select(evtPattern =>
                {
                    return ((TextBox)evtPattern.Sender).Text.Trim();
                })
                .Throttle(TimeSpan.FromSeconds(0.5))
                .DistinctUntilChanged();
            // Throttle emits on a timer thread, so results are marshalled back to the context
            // captured here in the constructor before touching the web view.
            textChanged
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(inputText => 
                {
                    Debug.WriteLine("Search text : {0}", (object)inputText);
                    // Needs more than three characters: "Rome" navigates, "Rx" stops.
                    if(inputText.Length > 3)
                    {
                        this.wv.Navigate(new Uri("http://en.m.wikipedia.org/wiki/" + inputText));
                    }
                    else
                    {
                        this.wv.Stop();
                    }
                });

            var navComplete = Observable
                .FromEventPattern<WebViewNavigationCompletedEventArgs>(this.wv, "NavigationCompleted")
                .Select(evtPtn => "NavigationCompleted " + evtPtn.EventArgs.Uri);

            var navStart = Observable
                .FromEventPattern<WebViewNavigationStartingEventArgs>(this.wv, "NavigationStarting")
                .Select(evtPtn => "NavigationStarting " + evtPtn.EventArgs.Uri);

            var navFail = Observable
                .FromEventPattern<WebViewNavigationFailedEventArgs>(this.wv, "NavigationFailed")
                .Select(evtPtn => "NavigationFailed " + evtPtn.EventArgs.Uri);

            var navi = navStart.Merge(navComplete).Merge(navFail);
            navi.Subscribe(naviStatus => Debug.WriteLine(naviStatus));

            // Each distinct search term adds another subscription to the merged stream, so after
            // three terms every navigation event is logged three times here.
            textChanged.SelectMany(inp => navi, (inp, naviStatus) => naviStatus)
                .Subscribe(sm => Debug.WriteLine("SelectMany navigated result {0}", (object)sm));
                
        }

        protected override void OnNavigatedTo(Windows.UI.Xaml.Navigation.NavigationEventArgs e)
        {
        }
    }
}
