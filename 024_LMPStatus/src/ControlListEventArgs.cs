/*
 * Event data holding a replaceable reference to a list of Windows Forms controls, read and set
 * through two methods.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

#nullable disable
public sealed class ControlListEventArgs : EventArgs
{
  private IList<Control> controls;

  public ControlListEventArgs(IList<Control> controls) => this.controls = controls;

  public IList<Control> GetControls() => this.controls;

  public void SetControls(IList<Control> controls) => this.controls = controls;
}
