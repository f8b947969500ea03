using System;

namespace CodeReviewAddIn.Rules.Design
{
   /// <summary>
   /// The System.Runtime.InteropServices.ComVisibleAttribute indicates 
   /// whether COM clients can use the library.
   /// </summary>
   /// <remarks>
   /// Good design dictates that developers explicitly indicate COM visibility.
   /// The default value for this attribute is 'true'. However, the best
   /// design is to mark the assembly ComVisible false, and then mark 
   /// types, interfaces, and individual members as ComVisible true, as appropriate.
   /// </remarks>
   [RuleCategory("Design")]
   [RuleResolution("To fix a violation of this rule, add the attribute to " + 
   "the assembly. If you do not want the assembly to be visible to COM " +
   "clients, apply the attribute and set its value to false.", 
   @"using System;

[assembly: System.Runtime.InteropServices.ComVisible(false)]
namespace DesignLibrary {}")]
   [RuleDescription("The System.Runtime.InteropServices.ComVisible attribute " +
   "indicates whether COM clients can use the library. Good design dictates " +
   "that developers explicitly indicate COM visibility. The default value for " +
   "this attribute is 'true'. However, the best design is to mark the assembly " +
   "ComVisible false, and then mark types, interfaces, and individual members " +
   "as ComVisible true, as appropriate.")]
   [RuleName("MarkAssembliesWithComVisible")]
   [FriendlyName("Mark assemblies with ComVisible")]
    public class MarkAssembliesWithComVisible : IRule
   {
      #region IRule Members

      /// <summary>
      /// An assembly attribute must come after the using directives and before any namespace
      /// declaration, as in the sample. Because ComVisible defaults to true, omitting it leaves
      /// public types visible to COM. Setting it to false at assembly level allows individual types
      /// to opt back in.
      /// </summary>
      public IRuleValidationResult Validate()
      {
          throw new Exception("The method or operation is not implemented.");
      }

      #endregion
   }
}
