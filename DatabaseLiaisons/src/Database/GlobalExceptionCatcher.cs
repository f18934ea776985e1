/*
 * Holds one process-wide pair of error callbacks, so background code such as the request threads
 * can hand a ManagedException to whatever handler the application installed. Each callback can be
 * set once; to replace it, assign null first. Catch and ShowYesNoError call the stored delegate
 * directly, so an unset callback throws NullReferenceException.
 */
using GT;
using Microsoft.Win32;

namespace Database
{
  public sealed class GlobalExceptionCatcher
  {
    public delegate void GlobalErrorCallback( ManagedException ex );
    public delegate bool GlobalYesNoErrorCallback( ManagedException ex );

    private GlobalErrorCallback m_callback;
    private GlobalYesNoErrorCallback m_yesnoErrorCallback;

    public GlobalErrorCallback ErrorCallback
    {
      get { return m_callback; }
      set
      {
        // A non-null value is rejected only when a handler is already set, so assigning null
        // always succeeds and clears the slot.
        if (m_callback != null && value != null)
        {
          throw new GT.ManagedException( GT.MANAGED_ERROR_CLASS.ERROR_CLASS_LIAISON_DXMD, GT.MANAGED_RETURN.GT_INVALID_PARAMS, "Callback has already been set." );
        }
        m_callback = value;
      }
    }

    public GlobalYesNoErrorCallback YesNoErrorCallback
    {
      get { return m_yesnoErrorCallback; }
      set
      {
        if ( m_yesnoErrorCallback != null && value != null )
        {
          throw new GT.ManagedException( GT.MANAGED_ERROR_CLASS.ERROR_CLASS_LIAISON_DXMD, GT.MANAGED_RETURN.GT_INVALID_PARAMS, "Callback has already been set." );
        }
        m_yesnoErrorCallback = value;
      }
    }

    public static GlobalExceptionCatcher Instance
    {
      get {
        return instance;
      }
    }

    /// <summary>
    /// The instance is created when the class is first used, and the private constructor keeps it
    /// the only one.
    /// </summary>
    private static readonly GlobalExceptionCatcher instance = new GlobalExceptionCatcher();

    private GlobalExceptionCatcher()
    {
    }
    
    public void Catch( ManagedException ex )
    {
      m_callback( ex );
    }

    public bool ShowYesNoError( ManagedException ex )
    {
      // The bool result is whatever the installed handler returns for the yes/no prompt.
      return m_yesnoErrorCallback( ex );
    }

  }
}
