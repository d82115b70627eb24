using System.Windows.Forms;

namespace Welvevia
{
    // wspólna klasa bazowa formularzy programu
    public class Form_Base : Form
    {
        // Mono's MessageBox makes the open form the owner of its message window and never
        // disposes that window. Left to the finalizer, the window can lay out this form after its
        // fonts were finalized, and the program dies; so it is disposed when this form closes.
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            foreach (Form o in OwnedForms) o.Dispose();
            base.OnFormClosed(e);
        }
    }
}
