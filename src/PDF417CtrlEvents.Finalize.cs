namespace PDF417ActiveXLib
{
    using System;
    using System.Runtime.InteropServices;

    internal sealed partial class _IPDF417CtrlEvents_EventProvider
    {
        /// <summary>
        /// Unadvises every sink helper and releases the connection point. Dispose calls it; any
        /// exception is dropped, as in a finalizer.
        /// </summary>
        public void Finalize()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint != null))
                {
                    foreach (_IPDF417CtrlEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                    {
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
