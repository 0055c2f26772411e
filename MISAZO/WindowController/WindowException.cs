using System;

namespace MISAZO.WindowController {
  /// <summary>WindowException の種類</summary>
  public enum WindowExceptionType { NotChildWindowException, SameWindowException, NotExistWindowException, TimeoutException, BreakKeyException }

  /// <summary>Window操作の例外</summary>
  public class WindowException : Exception {
    private WindowExceptionType _Type;
    public WindowExceptionType Type { get { return _Type; } }
    public WindowException(WindowExceptionType eType, string sMessage) : base(sMessage) {
      _Type = eType;
    }
  }
}
