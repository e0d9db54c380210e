/*
 * A WPF browser window built around a WebView2 control. Text from the URL bar becomes a URI that
 * is assigned to the control's Source, and each source change writes the address back to the bar.
 * A local index.html beside the executable serves as the home page: its address shows as an empty
 * bar and is never saved to links.txt.
 */
using Microsoft.Web.WebView2.Core;
using System;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.IO;
using Microsoft.Win32;

namespace AuraWeb
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Built from the app base directory so home page comparisons match the absolute file URI.
        /// </summary>
        string homePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "index.html");

        public MainWindow()
        {
            InitializeComponent();
        }

        // Kaynak değiştiğinde (Sayfa açıldığında) URL barını güncelle
        private void webView_SourceChanged(object sender, CoreWebView2SourceChangedEventArgs e)
        {
            if (webView.Source != null)
            {
                // Sadece index.html ise barı temizle, değilse linki yaz
                UrlBar.Text = webView.Source == new Uri(homePath) ? "" : webView.Source.ToString();
            }
        }

        private void Go_Click(object sender, RoutedEventArgs e) => NavigateToUrl();

        private void UrlBar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return) NavigateToUrl();
        }

        private void NavigateToUrl()
        {
            string input = UrlBar.Text.Trim();
            if (string.IsNullOrEmpty(input)) return;

            bool hasScheme = input.StartsWith("http://") || input.StartsWith("https://");
            if ((!input.Contains(".") || input.Contains(" ")) && !hasScheme)
                input = "https://www.google.com/search?q=" + WebUtility.UrlEncode(input);
            else if (!hasScheme)
                input = "https://" + input;

            webView.Source = new Uri(input);
        }

        private void NewTab_Click(object sender, RoutedEventArgs e) => webView.Source = new Uri(homePath);

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            // Direkt webView üzerinden değil, mevcut adresi kontrol ederek kaydediyoruz
            var currentSource = webView.Source;
            if (currentSource != null && currentSource != new Uri(homePath))
            {
                string linksPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "links.txt");
                try
                {
                    // Each save appends one line, and the same address can be stored more than
                    // once.
                    File.AppendAllLines(linksPath, new[] { currentSource.ToString() });
                    MessageBox.Show("Hızlı Erişime Eklendi!");
                }
                catch (Exception ex) { MessageBox.Show("Kaydedilemedi: " + ex.Message); }
            }
        }
        
        private void Back_Click(object sender, RoutedEventArgs e) => webView.GoBack();
        /// <summary>
        /// The null-conditional skips the reload while the WebView2 core is not yet initialized.
        /// </summary>
        private void Reload_Click(object sender, RoutedEventArgs e) => webView.CoreWebView2?.Reload();
    }
}
