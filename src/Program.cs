/*
 * Loads the native AHid.dll that matches the process bitness from a subfolder beside the
 * executable, then runs Form1, stopping before any window opens if the load fails.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace AlroTec
{
  static class Program
  {
    [DllImport("kernel32.dll", EntryPoint = "LoadLibraryW", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
    internal static extern IntPtr LoadLibrary(string path);

    public static void LoadUnmanagedDll()
    {
      string root = Application.StartupPath;
      // A process can only load a DLL of its own bitness, so the subfolder follows the running
      // process rather than the OS.
      string arch = Environment.Is64BitProcess ? @"x64\" : @"x86\";

      string dllPath = Path.Combine(root, arch, "AHid.dll");

      IntPtr lib = LoadLibrary(dllPath);

      if (lib == IntPtr.Zero)
      {
        // The parameterless constructor reads the last Win32 error, which SetLastError = true
        // keeps.
        throw new Win32Exception();
      }
    }

    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
      LoadUnmanagedDll();
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new Form1());
    }
  }
}
