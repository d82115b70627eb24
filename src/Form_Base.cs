using System;
using System.Windows.Forms;

namespace Welvevia
{
    // wspólna klasa bazowa formularzy programu
    public class Form_Base : Form
    {
        // Mono's MessageBox makes the open form the owner of its message window and never
        // disposes that window, and a closed modal form that its caller doesn't dispose is left to
        // its own finalizer. Mono's Form.Dispose(false) lays the form out again, after its fonts may
        // have been finalized, and the program dies; so the owned window is disposed when this form
        // closes, and this form's finalizer doesn't run.
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            foreach (Form o in OwnedForms) o.Dispose();
            GC.SuppressFinalize(this);
            base.OnFormClosed(e);
        }
    }
}
