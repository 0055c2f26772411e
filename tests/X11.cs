// テストが X を直に使う（他のプログラムの代わりのウィンドウ、Mono の接続へのエラー）
using System;
using System.Runtime.InteropServices;

namespace MISAZO.Tests {
  /// <summary>
  /// Declarations for libX11 calls that the tests make themselves, outside the library.
  /// </summary>
  internal static class X11 {
    /// <summary>
    /// A null name makes Xlib use the DISPLAY environment variable.
    /// </summary>
    [DllImport("libX11.so.6")] internal static extern IntPtr XOpenDisplay(IntPtr name);
    [DllImport("libX11.so.6")] internal static extern IntPtr XDefaultRootWindow(IntPtr dpy);
    [DllImport("libX11.so.6")] internal static extern IntPtr XCreateSimpleWindow(IntPtr dpy, IntPtr parent, int x, int y, uint w, uint h, uint border, UIntPtr borderPixel, UIntPtr background);
    [DllImport("libX11.so.6")] internal static extern int XMapWindow(IntPtr dpy, IntPtr w);
    /// <summary>
    /// Waits until the server has handled every request sent so far; false keeps queued events.
    /// </summary>
    [DllImport("libX11.so.6")] internal static extern int XSync(IntPtr dpy, bool discard);
    [DllImport("libX11.so.6")] internal static extern int XCloseDisplay(IntPtr dpy);
  }
}
