/*
 * Event data that carries a computed double and the object it belongs to. The constructor sets
 * both, and the properties let either be changed later.
 */
using System;

namespace Melralia.Fuzzy.Windows.UI.Forms
{
  public class CalculateSpCompletedEventArgs : EventArgs
  {
    private double _result = 0;
    private object _control = null;

    public double Result
    {
      get { return _result; }
      set { _result = value; }
    }

    public object Control
    {
      get { return _control; }
      set { _control = value; }
    }
    
    public CalculateSpCompletedEventArgs(object control, double result)
    {
      _control = control;
      _result = result;
    }
  }
}
