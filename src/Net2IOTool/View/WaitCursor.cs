/*
 * Shows the wait cursor on the active form for the length of a using block; Dispose restores the
 * default cursor on that same form.
 */
using System;
using System.Windows.Forms;

namespace Net2IOTool.View
{
    internal class WaitCursor : IDisposable
    {
        public WaitCursor()
        {
            m_Frm = Form.ActiveForm;
            if (m_Frm != null)
                m_Frm.Cursor = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            if (m_Frm != null)
                m_Frm.Cursor = Cursors.Default;
        }

        private Form m_Frm;
    }
}
