using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace WinForm {
    /// <summary>
    /// Summary description for EntryTextBox.
    /// </summary>
    [DefaultEvent("Submitted")]
    public class EntryTextBox : TextBox {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public EntryTextBox()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        public EntryTextBox(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
        }
        /// <summary>
        /// Enter is consumed here and raises Submitted instead; every other key goes through the
        /// base handler unchanged.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e) {
            if (e.KeyChar == 13) {
                // Marking the key handled keeps the base TextBox from processing Enter, so a
                // single-line box does not beep.
                e.Handled = true;
                OnSubmitted();
            } else {
                base.OnKeyPress (e);
            }
        }
        protected override void OnLeave(EventArgs e) {
            // The base call runs first so Leave handlers see the box before Submitted fires;
            // leaving right after Enter raises Submitted twice.
            base.OnLeave (e);
            OnSubmitted();
        }
        protected override void OnEnter(EventArgs e) {
            base.OnEnter (e);
            // Selecting all on entry lets typing replace the old value outright.
            this.SelectAll();
        }
        /// <summary>
        /// Raises Submitted only when a handler is attached; subclasses can override to act on
        /// submit.
        /// </summary>
        protected virtual void OnSubmitted() {
            if (Submitted != null) {
                Submitted(this, new EventArgs());
            }
        }
        [Category("Focus")]
        [Description("Occurs when the textbox loses focus (ie: OnLeave) or when the enter key is pressed")]
        public event System.EventHandler Submitted;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
