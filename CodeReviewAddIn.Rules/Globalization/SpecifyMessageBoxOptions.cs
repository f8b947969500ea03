/*
 * Describes the globalization rule that MessageBox.Show calls should use the overload taking
 * MessageBoxOptions, carried entirely by class attributes of the kinds RuleReader reads. The
 * verbatim sample in the resolution wraps MessageBox.Show in a helper that adds RtlReading and
 * RightAlign to the caller's options when the owner reads right to left. That test uses the
 * owner's RightToLeft property when the owner is a Control, and otherwise falls back to
 * CurrentUICulture.TextInfo.IsRightToLeft. In the sample the button passes zero options, so a
 * right-to-left form shows the box with exactly RtlReading | RightAlign, while a left-to-right
 * form keeps zero.
 */
using System;

namespace CodeReviewAddIn.Rules.Globalization
{
   /// <summary>
   /// a direct copy from FxCop
   /// </summary>
   [FriendlyName("Specify MessageBoxOptions")]
   [RuleName("SpecifyMessageBoxOptions")]
   [RuleResolution("To fix a violation of this rule, call an overload of the Show method that takes a " +
      "MessageBoxOptions argument.", @"using System;

using System.Globalization;

using System.Resources;

using System.Windows.Forms;

namespace GlobalizationLibrary
{
    class Program
    {

        [STAThread]

        static void Main()
        {

            SomeForm myForm = new SomeForm();

            // Uncomment the following line to test the right-to-left feature.

            //myForm.RightToLeft = RightToLeft.Yes;

            Application.Run(myForm);

        }

    }

    public class SomeForm : Form
    {

        private ResourceManager _Resources;

        private Button _Button;

        public SomeForm()
        {

            _Resources = new ResourceManager(typeof(SomeForm));

            _Button = new Button();

            _Button.Click += new EventHandler(Button_Click);

            Controls.Add(_Button);

        }

        private void Button_Click(object sender, EventArgs e)
        {
            // Switch the commenting on the following 4 lines to test the form.
            // string text = 'Text';
            // string caption = 'Caption';
            string text = _Resources.GetString('messageBox.Text');
            string caption = _Resources.GetString('messageBox.Caption');
            RtlAwareMessageBox.Show((Control)sender, text, caption,
            MessageBoxButtons.OK, MessageBoxIcon.Information,
            MessageBoxDefaultButton.Button1, (MessageBoxOptions)0);
        }
    }

    public static class RtlAwareMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options)
        {
            if (IsRightToLeft(owner))
            {
                options |= MessageBoxOptions.RtlReading |
                MessageBoxOptions.RightAlign;
            }

            return MessageBox.Show(owner, text, caption,
                buttons, icon, defaultButton, options);
        }

        private static bool IsRightToLeft(IWin32Window owner)
        {
            Control control = owner as Control;
            if (control != null)
            {
                return control.RightToLeft == RightToLeft.Yes;
            }

            // If no parent control is available, ask the CurrentUICulture
            // if we are running under right-to-left.
            return CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft;
        }
    }
}")]
   [RuleCategory("Globalization")]
   [RuleDescriptionAttribute("In order to run correctly on right-to-left systems, all calls to MessageBox.Show should use the " +
      "overload that specifies MessageBoxOptions as an argument. " +
      "Programs should detect whether they are running on a right-to-left system at run-time and pass the appropriate MessageBoxOptions " +
      "value in order to display correctly.")]
   public class SpecifyMessageBoxOptions : IRule
   {
      // Fulfils IRule; nothing in the rule's name, category, description or resolution comes from
      // this method.
      public IRuleValidationResult Validate()
      {
         throw new Exception("The method or operation is not implemented.");
      }
   }
}
