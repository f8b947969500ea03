/*
 * Declares the globalization rule that a control and its sub-controls use distinct accelerator
 * keys, as attributes on an IRule class.
 */
using System;
using System.Text;


namespace CodeReviewAddIn.Rules.Globalization
{
    // The sample form builds two check boxes whose text comes from a ResourceManager under the
    // keys checkBox1.Text and checkBox2.Text, so access keys can differ per localized resource
    // set. The commented literals show the ampersand prefix that marks an access key in Windows
    // Forms. Since both would begin with &c, the letter C would serve both boxes, which is the
    // duplicate this rule targets.
    [RuleCategory("Globalization")]
    [RuleResolution("To fix a violation of this rule, define unique access keys for all controls.", "using System;\r\nusing System.Drawing;\r\nusing System.Resources;\r\nusing System.Windows.Forms;\r\n\r\nnamespace GlobalizationLibrary\r\n{\r\n   public class DuplicateAccelerators : Form\r\n   {\r\n      [STAThread]\r\n      public static void Main()\r\n      {\r\n         DuplicateAccelerators accelerators = new DuplicateAccelerators();\r\n         Application.Run(accelerators);\r\n      }\r\n\r\n      private CheckBox checkBox1;\r\n      private CheckBox checkBox2;\r\n\r\n      public DuplicateAccelerators()\r\n      {\r\n         ResourceManager resources = \r\n            new ResourceManager(typeof(DuplicateAccelerators));\r\n\r\n         checkBox1 = new CheckBox();\r\n         checkBox1.Location = new Point(8, 16);\r\n         // checkBox1.Text = '&checkBox1';\r\n         checkBox1.Text = resources.GetString('checkBox1.Text');\r\n\r\n         checkBox2 = new CheckBox();\r\n         checkBox2.Location = new Point(8, 56);\r\n         // checkBox2.Text = '&checkBox2';\r\n         checkBox2.Text = resources.GetString('checkBox2.Text');\r\n\r\n         Controls.Add(checkBox1);\r\n         Controls.Add(checkBox2);\r\n      }\r\n   }\r\n}")]
    [RuleDescriptionAttribute("Controls should have unique accelerators for all items and sub-controls.")]
    [RuleName("AvoidDuplicateAccelerators")]
    [FriendlyName("Avoid duplicate accelerators")]
    public class AvoidDuplicateAccelerators : IRule
    {
        public IRuleValidationResult Validate()
        {
 	         throw new Exception("The method or operation is not implemented.");
        }    
    }
}
