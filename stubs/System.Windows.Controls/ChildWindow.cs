// Stands in for: System.Windows.Controls.ChildWindow of the Silverlight SDK (System.Windows.Controls.dll).
// Only what the designers use: Title, a non-modal Show(), DialogResult (setting it closes the window, as in
// Silverlight), Close() and the Closed event. Under WPF the dialog is shown in a window of its own.
using System;

namespace System.Windows.Controls
{
    public class ChildWindow : ContentControl
    {
        private Window host;

        /// <summary>The caption of the dialog.</summary>
        public object Title { get; set; }

        private bool? dialogResult;

        /// <summary>Setting a value closes the dialog, as Silverlight's ChildWindow does.</summary>
        public bool? DialogResult
        {
            get { return dialogResult; }
            set
            {
                dialogResult = value;
                Close();
            }
        }

        public event EventHandler Closed;

        /// <summary>Shows the dialog without blocking the caller.</summary>
        public void Show()
        {
            if (host != null)
            {
                host.Activate();
                return;
            }
            host = new Window
            {
                Title = Title == null ? string.Empty : Title.ToString(),
                SizeToContent = SizeToContent.WidthAndHeight,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                Content = this
            };
            if (Application.Current != null && Application.Current.MainWindow != null && Application.Current.MainWindow != host)
            {
                host.Owner = Application.Current.MainWindow;
            }
            host.Closed += (s, e) =>
            {
                host.Content = null;
                host = null;
                if (Closed != null)
                {
                    Closed(this, EventArgs.Empty);
                }
            };
            host.Show();
        }

        public void Close()
        {
            if (host != null)
            {
                host.Close();
            }
        }
    }
}
