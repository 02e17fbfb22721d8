using System;
using System.Windows.Forms;
using MavLinkNet;
using System.Device.Location;
using BelriNorPortableLib;
using SharpDX.DirectInput;
using BelriNorPortableLib.AutopilotDefinitions;
using System.IO.Ports;
using LorneRen.Properties;
using Windows.Foundation;

namespace LorneRen
{
  public static class ThreadHelperClass
  {
    delegate void SetTextCallback(Form f, Control ctrl, string text);
    /// <summary>
    /// Sets a control's Text from any thread by re-invoking itself on the form's UI thread and
    /// blocking until it is done. Called off the UI thread with a null form, it does nothing. All
    /// exceptions are swallowed.
    /// </summary>
    public static void SetText(Form form, Control ctrl, string text)
    {
      try
      {
        // InvokeRequired required compares the thread ID of the
        // calling thread to the thread ID of the creating thread.
        // If these threads are different, it returns true.
        if(ctrl.InvokeRequired)
        {
          if(form != null)   // Seen as unhandled exception during shutdown
          {
            SetTextCallback d = new SetTextCallback(SetText);
            form.Invoke(d, new object[] { form, ctrl, text });
          }
        }
        else
        {
          ctrl.Text = text;
        }
      }
      catch(Exception)
      {
      }
    }
  }
}
