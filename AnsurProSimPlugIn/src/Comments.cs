using System;
using System.Windows.Forms;
using AnsurTypeLib;

namespace AnsurProSimPlugIn
{
    /// <summary>
    /// The result comment panel: a text box that edits the comment of the result it is given
    /// (ResultData or ResultTestGroup) through IResultData. Every edit is stored at once and
    /// reported to the host as "Change".
    /// </summary>
    public class Comments : UserControl, ICustomControl
    {
        private TextBox txtComment;
        ICallBack _icbEvent = null;
        bool boolLocked;
        /// <summary>
        /// While true, the text change handler neither stores nor reports.
        /// </summary>
        bool booInit = false;
        IResultData _irdResult = null;

        public Comments()
        {
            try
            {
                txtComment = new TextBox();
                txtComment.Multiline = true;
                txtComment.ScrollBars = ScrollBars.Vertical;
                txtComment.Dock = DockStyle.Fill;
                txtComment.TextChanged += new EventHandler(txtComment_TextChanged);
                this.Controls.Add(txtComment);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        private void txtComment_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!booInit && _irdResult != null)
                {
                    string strComment = txtComment.Text;
                    _irdResult.set_Comment(ref strComment);
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        #region ICustomControl Members
        ICallBack ICustomControl.CallBack
        {
            get { return _icbEvent; }
            set { _icbEvent = value; }
        }

        int ICustomControl.hWnd
        {
            get { return this.Handle.ToInt32(); }
        }

        bool ICustomControl.Locked
        {
            get { return boolLocked; }
            set
            {
                boolLocked = value;
                txtComment.ReadOnly = value;
            }
        }

        bool ICustomControl.Visible
        {
            get { return this.Visible; }
            set { this.Visible = value; }
        }

        void ICustomControl.Refresh()
        {
            this.Refresh();
        }

        void ICustomControl.SetFocus()
        {
            txtComment.Focus();
        }

        /// <summary>
        /// Takes the result whose comment the panel edits and shows its comment.
        /// </summary>
        void ICustomControl.Initialize(object vInData)
        {
            try
            {
                booInit = true;
                _irdResult = (IResultData)vInData;
                txtComment.Text = _irdResult.get_Comment();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
            finally
            {
                booInit = false;
            }
        }
        #endregion
    }
}
