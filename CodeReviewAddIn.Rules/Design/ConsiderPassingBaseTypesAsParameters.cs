/*
 * Declares a Design-category rule that suggests base-type parameters, with its texts in attributes
 * and an IRule Validate that throws on every call. The sample gives two methods with identical
 * loops, one taking FileStream and one taking Stream. Both read with ReadByte until it returns -1,
 * which marks the end of the stream.
 */
using System;


namespace CodeReviewAddIn.Rules.Design
{
    /// <summary> CodeReview rule.
    /// </summary>
    [RuleDescription(@"Using base types as parameters to methods improves re-use of these methods if you only use methods & properties from the parameter's base class. E.g. use Stream instead of FileStream as a parameter when only calling Stream.Read(), this makes the method work on all kind of streams instead of just File streams.")]

    [RuleCategory("Design")]
    [RuleName("ConsiderPassingBaseTypesAsParameters")]
    [FriendlyName("Consider passing base types as parameters")]
    [RuleResolution("o fix a violation of this rule, change the type of the parameter to its base type.",
        @"using System;
using System.IO;

namespace DesignLibrary
{
   public class StreamUser
   {
      int anInteger;

      public void ManipulateFileStream(FileStream stream)
      {
         while((anInteger = stream.ReadByte()) != -1)
         {
            // Do something.
         }
      }

      public void ManipulateAnyStream(Stream anyStream)
      {
         while((anInteger = anyStream.ReadByte()) != -1)
         {
            // Do something.
         }
      }
   }

   class TestStreams
   {
      static void Main()
      {
         StreamUser someStreamUser = new StreamUser();
         MemoryStream testMemoryStream = new MemoryStream(new byte[] {});
         using(FileStream testFileStream = 
                  new FileStream('test.dat', FileMode.OpenOrCreate))
         {
            // Cannot be used with testMemoryStream.
            someStreamUser.ManipulateFileStream(testFileStream);

            someStreamUser.ManipulateAnyStream(testFileStream);
            someStreamUser.ManipulateAnyStream(testMemoryStream);
         }
      }
   }
}")]



    public class ConsiderPassingBaseTypesAsParameters : IRule
    {
        /// <summary>rule check method
        /// </summary>

        public IRuleValidationResult Validate()
        {
            // In the sample's Main, the MemoryStream built over an empty byte array can only go to
            // the Stream overload, and its first ReadByte returns -1, so the loop body never runs.
            // The FileStream opened with OpenOrCreate is accepted by both methods. This Validate
            // throws regardless of input.
            throw new Exception("The method or operation is not implemented.");
        }


    }
}
