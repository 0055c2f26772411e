using System;
using System.Text.RegularExpressions;

namespace MISAZO.WindowController.Tool {
  /// <summary>記録したWindowの情報</summary>
  public class WindowInfo {
    public IntPtr HWND;
    /// <summary>親Window（トップレベルは IntPtr.Zero）</summary>
    public IntPtr Parent;
    /// <summary>トップレベルWindow（トップレベル自身は HWND と同じ）</summary>
    public IntPtr Root;
    /// <summary>プロセス名（トップレベルのみ。子は null）</summary>
    public string ProcName;
    public int ProcID;
    /// <summary>Class（null は全てに一致）</summary>
    public string Class;
    /// <summary>Text（null は全てに一致）</summary>
    public string Text;
    /// <summary>同じ条件のWindowの中で何番目か（-1：唯一、-2：未確定）</summary>
    public int SameNum = -1;
    /// <summary>正規表現オプション（(RegexOptions)(-1) は完全一致）</summary>
    public RegexOptions RegOptClass = (RegexOptions)(-1);
    public RegexOptions RegOptText = (RegexOptions)(-1);
  }
}
