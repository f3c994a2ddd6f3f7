/*
 * Starts the WPF application with its UI culture set to the current culture, so resources follow
 * regional settings.
 */
using System;
using System.Windows;
using System.Globalization;
using System.Threading;

namespace Converter
{
  /// <summary>
  /// Represents the application.
  /// </summary>
  public partial class App:Application
  {
    public App()
    {
      Thread.CurrentThread.CurrentUICulture=CultureInfo.CurrentCulture;
    }
  }
}
