/*
 * Loads a XAML file named by the first command-line argument and shows the resulting object: a
 * Window as is, a Page inside a Frame in a new window, and anything else as a label naming its
 * type. Main builds the App, InitializeComponent hooks OnStartup to Startup, and Run raises that
 * event, so all loading happens inside OnStartup. A missing argument, missing file or parse
 * failure shows a message box and shuts down.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.IO;

namespace ZenbeRo
{
	public class App: Application
    {
	    void ShowWindow(Window window)
	    {
	        window.Show();
	    }

        void ShowPage(Page page)
	    {
	        Window window = new Window();
	        window.Title = "Cymemex XAML Page Viewer";
	        // The window is centred at half the screen size, e.g. on 1920x1080 it spans x 480 to
	        // 1440 and y 270 to 810.
	        window.Left = SystemParameters.PrimaryScreenWidth / 4;
	        window.Top = SystemParameters.PrimaryScreenHeight / 4;
            window.Width = SystemParameters.PrimaryScreenWidth / 2;
	        window.Height = SystemParameters.PrimaryScreenHeight / 2;
            window.Show();
	        Frame frame = new Frame();
	        frame.Navigate(page);
	        window.Content = frame;
	    }

        void ShowUnknown(object element)
	    {
	        Window window = new Window();
	        window.Title = "Cymemex XAML Viewer";
            window.Width=400; window.Height=60;
            // Centres a fixed 400x60 box; on a 1920-wide screen Left is (1920-400)/2 = 760.
            window.Left=(SystemParameters.PrimaryScreenWidth-window.Width)/2;
            window.Top=(SystemParameters.PrimaryScreenHeight-window.Height)/2;
            window.Show();
            Label label = new Label();
	        label.Content = "Viewer can not show " + element.GetType().FullName + " type";
	        window.Content = label;
	    }

	    public void OnStartup(object sender, StartupEventArgs e)
	    {
	        if (e.Args.Length == 0)
	        {
                MessageBox.Show("You have to give a file name parameter", "No file");
                // The return stops the rest of OnStartup from running after Shutdown is requested.
                Shutdown(); return;
            }
	        string fileName = e.Args[0];
	        if (!File.Exists(fileName))
	        {
                MessageBox.Show(fileName + " does not exists", "File does not exist");
                Shutdown(); return;
            }
            object element=null;
            FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            try { element = XamlReader.Load(stream);} catch (Exception ex)
            {
                // The stream is closed here because the return below skips the later Close.
                stream.Close();
                MessageBox.Show("Could not load " + fileName + " file\n\r" + ex.Message, "Could not load the file");
                Shutdown(); return;
            }
            stream.Close();
	        if (element is Window) ShowWindow(element as Window);
	        else if (element is Page) ShowPage(element as Page);
	        else ShowUnknown(element);
	    }

		/// <summary>InitializeComponent</summary>
		[System.Diagnostics.DebuggerNonUserCode()]
		public void InitializeComponent()
        {
			this.Startup += new StartupEventHandler(this.OnStartup);
        }


		/// <summary>Application Entry Point.</summary>
		[System.Diagnostics.DebuggerNonUserCode()]
		[STAThread()]
		public static void Main()
        {
			App app = new App();
			app.InitializeComponent();
			app.Run();
        }
	}
}
