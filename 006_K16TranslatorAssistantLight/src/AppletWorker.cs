using System;
using System.Windows.Forms;
using System.Threading;
using Panel.TranslatorAssistantLight;
using DalleTia.Interfaces;

internal class AppletWorker : IDisposable
{
  public event EventHandler OnAppletLoaded;
  public event EventHandler OnAppletClosed;

  public AppletWorker()
  {
  }

  // Starts the Applet by creating a new thread and await it's opening
  public void Start()
  {
    AutoResetEvent startedEvent = null;
    lock(this)
    {
      // Only one applet thread runs at a time; calling Start again while it is alive does nothing.
      if( fThread == null || !fThread.IsAlive )
      {
        fStartedEvent = startedEvent = new AutoResetEvent(false);
        fThread = new Thread( new ThreadStart(Start_) );
        // Windows Forms needs a single-threaded apartment for clipboard, drag-and-drop and COM
        // controls.
        fThread.SetApartmentState( ApartmentState.STA );
        fThread.Start();
      }
    }
    // Blocks the caller until the event that OnFormLoad posts is set; if the form never loads,
    // Start never returns. The wait is outside the lock, so a loaded-event handler may call
    // GetHwnd or Alive.
    if( startedEvent != null )
    {
      WaitHandle.WaitAll( new WaitHandle[]{startedEvent} );
      startedEvent.Close();
    }
  }
  // Close the Applet and waits for the thread to end
  public void Quit()
  {
    if( fThread != null && fThread.IsAlive )
    {
      FormCloseDelegate closeDelegate = new FormCloseDelegate(Quit_);
      // Form members may only be touched on the applet thread, so calls from other threads are
      // marshalled through Invoke.
      if( fAppletForm.InvokeRequired )
         fAppletForm.Invoke( closeDelegate );
      else
      {
        closeDelegate.DynamicInvoke();
      }   
      // Wait for applet to close, unless called on the applet thread itself
      if( Thread.CurrentThread != fThread )
        fThread.Join();
    }
  }

  public void SetParam(int lCommand, String strCommand, String strLanguagePair, String strStyleName)
  {
    if( fThread != null && fThread.IsAlive )
    {
      SetParamDelegate setParamDelegate = new SetParamDelegate( SetParam_ );
      object[] setParamParams = new object[4];
      setParamParams[0] = lCommand;
      setParamParams[1] = strCommand;
      setParamParams[2] = strLanguagePair;
      setParamParams[3] = strStyleName;

      if( fAppletForm.InvokeRequired )
         fAppletForm.Invoke( setParamDelegate, setParamParams );
      else
      {
        setParamDelegate.DynamicInvoke( setParamParams );        
      }
    }
  }
  public IntPtr GetHwnd()
  {
    lock(this)
    {
      if( fThread != null && fThread.IsAlive )
      {
        FormHwndDelegate GetHwndDelegate = new FormHwndDelegate(GetHwnd_);
        if( fAppletForm.InvokeRequired )
           fAppletForm.Invoke( GetHwndDelegate );
        else
        {
          GetHwndDelegate.DynamicInvoke();        
        }   
      }
    }
    // Stays IntPtr.Zero until the applet thread has run once; afterwards the last handle read is
    // kept.
    return fHwnd;
  }
  // indicates if the Applet thread is running 
  public bool Alive
  {
    get
    {
      lock(this)
      {
        return fThread != null && fThread.IsAlive;
      }
    }
  }
  // Applet thread main procedure 
  private void Start_()
  {
    Application.EnableVisualStyles();
    Application.SetCompatibleTextRenderingDefault(false);
    fAppletForm = new TranslationAssistantLightForm();
    fAppletForm.Load += new System.EventHandler(OnFormLoad);
    fAppletForm.FormClosed += new FormClosedEventHandler(OnFormClosed);
    // Runs the message loop on this thread until the form closes, which ends the thread.
    Application.Run(fAppletForm);
  }

  private void Quit_()
  {
    if( fAppletForm != null )
      fAppletForm.Close();
  }

  private void SetParam_(int lCommand, String strCommand, String strLanguagePair, String strStyleName)
  {
    // The cast throws if the form does not implement the interface, so the null check only catches
    // a null form.
    IKoryaAppletInterface koryaAppInterface = (IKoryaAppletInterface)fAppletForm;
    if(koryaAppInterface != null)
      koryaAppInterface.SetCommandParam(lCommand, strCommand, strLanguagePair, strStyleName);
  }

  private void GetHwnd_()
  {
    if(fAppletForm != null)
      fHwnd = fAppletForm.Handle;
  }

  private void OnFormLoad(object sender, System.EventArgs e)
  {
    // Removing with a new delegate works because delegates compare by target and method.
    fAppletForm.Load -= new System.EventHandler(OnFormLoad);
    if( OnAppletLoaded != null )
      OnAppletLoaded(this, e);
    // Notify start thread about the applet being loaded, once the load message is done: only then
    // does the form answer InvokeRequired for this thread, so that later calls are marshalled here
    fAppletForm.BeginInvoke( new Func<bool>( fStartedEvent.Set ) );
  }

  private void OnFormClosed(object sender, FormClosedEventArgs e)
  {
    if( OnAppletClosed != null )
      OnAppletClosed(this, e);
  }

  private Thread         fThread = null;
  private Form        fAppletForm = null;
  private IntPtr         fHwnd = IntPtr.Zero;
  private AutoResetEvent fStartedEvent = null;
  private delegate void FormCloseDelegate();
  private delegate void SetParamDelegate(int lCommand, String strCommand, String strLanguagePair, String strStyleName);
  private delegate void FormHwndDelegate();

  protected virtual void Dispose(bool bDisposing) {
    if( bDisposing )
      Quit();
  }

  public void Dispose() {
    this.Dispose(true);
    System.GC.SuppressFinalize(this);
  }
 }
