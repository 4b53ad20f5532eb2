using System;
using System.Windows.Forms;

namespace Client.Auth
{
    /// <summary>
    /// 提供等待光标类
    /// 
    /// 在当前活动窗体上显示“等待”光标。
    /// 当这个对象被丢弃（离开使用环境）时，光标恢复默认。
    /// </summary>
    internal class WaitCursor2 : IDisposable
    {
        #region Member variables

        /// <summary>
        /// Form on which the wait cursor will be shown
        /// </summary>
        private Form form = null;

        #endregion

        #region Constructors

        /// <summary>
        /// Displays the wait cursor
        /// </summary>
        public WaitCursor2()
        {
            // Form.ActiveForm is null when none of the application's windows has focus; in that
            // case nothing is changed.
            form = Form.ActiveForm;
            if (form != null)
            {
                form.Cursor = Cursors.WaitCursor;
            }
        }

        #endregion

        #region Destructors

        /// <summary>
        /// Removes the wait cursor
        /// </summary>
        public void Dispose()
        {
            // Restores the cursor on the form captured at construction, even if another form is
            // active by now.
            if (form != null)
            {
                // Sets the Default cursor rather than restoring the previous one.
                form.Cursor = Cursors.Default;
            }
        }

        #endregion
    }
}
