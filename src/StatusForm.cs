using System;
using System.Threading;
using System.Windows.Forms;

namespace MPNetv1._04 {
    public partial class StatusForm : Form {
        private Thread session;
        private MainForm mf;
        /// <summary>
        /// The main form stays disabled while the session thread runs. The abort handler, or the end
        /// of the thread, enables it again.
        /// </summary>
        public StatusForm(Thread session,MainForm mf) {
            this.session = session;
            this.mf = mf;
            InitializeComponent();
            mf.Enabled = false;
            session.Start();
        }

        private bool paused;

        // pauses the session thread, and resumes it when pressed again
        private void PandRBt_Click(object sender, EventArgs e) {
            if (!paused) {
                session.Suspend();
            } else
                session.Resume();
            paused = !paused;
        }

        private void abortBt_Click(object sender, EventArgs e) {
            // a paused thread takes the abort once it runs again
            if (paused) session.Resume();
            paused = false;
            session.Abort();
            mf.Enabled = true;
        }

        // a paused thread runs on when the window is closed, so that it ends and gives the main
        // form back
        protected override void OnFormClosed(FormClosedEventArgs e) {
            if (paused) session.Resume();
            base.OnFormClosed(e);
        }
    }
}
