/*
 * Describes DoNotNestGenericTypesInMemberSignatures as a Design rule; its description, names and
 * resolution are all class attribute arguments. The description is itself split into literals
 * joined with +, which still form one constant string. The two-argument RuleResolution makes
 * HasResolution true and puts a complete CR LF separated program in Code. In that program,
 * NotNestedCollection takes ICollection<int> and NestedCollection takes
 * ICollection<ICollection<int>>, which is the shape the rule is about. A Test class with Main
 * calls both methods so the two signatures can be compared side by side.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace CodeReviewAddIn.Rules.Design
{
    /// <summary>
    /// To fix a violation of this rule, change the design to remove 
    /// the nested type argument. 
    /// </summary>
    [RuleCategory("Design")]
    [RuleResolution("To fix a violation of this rule, change the design to " + 
                            "remove the nested type argument.", "using System;\r\n" + 
                            "using System.Collections.Generic;\r\n" + 
                            "\r\n" + 
                            "namespace DesignLibrary\r\n" + 
                            "{\r\n" + 
                            "   public class IntegerCollections\r\n" + 
                            "   {\r\n" + 
                            "      public void NotNestedCollection(ICollection<int> collection)" + 
                            "\r\n      {\r\n" + 
                            "         foreach(int i in collection)\r\n" + 
                            "         {\r\n" + 
                            "            Console.WriteLine(i);\r\n" + 
                            "         }\r\n" + 
                            "      }\r\n" + 
                            "\r\n" + 
                            "      // This method violates the rule.\r\n" + 
                            "      public void NestedCollection" + 
                            "(\r\n         ICollection<ICollection<int>> outerCollection)" + 
                            "\r\n      {\r\n" + 
                            "         foreach(ICollection<int> innerCollection " + 
                            "in outerCollection)" + 
                            "\r\n         {\r\n" + 
                            "            foreach(int i in innerCollection)" + 
                            "\r\n            {\r\n" + 
                            "               Console.WriteLine(i);\r\n" + 
                            "            }\r\n" + 
                            "         }\r\n" + 
                            "      }\r\n" + 
                            "   }\r\n" + 
                            "\r\n" + 
                            "   class Test\r\n" + 
                            "   {\r\n" + 
                            "      static void Main()\r\n" + 
                            "      {\r\n" + 
                            "         IntegerCollections collections = " + 
                            "new IntegerCollections();\r\n" + 
                            "\r\n" + 
                            "         List<int> integerListA = new List<int>();" + 
                            "\r\n         integerListA.Add(1);\r\n" + 
                            "         integerListA.Add(2);\r\n" + 
                            "         integerListA.Add(3);\r\n" + 
                            "\r\n" + 
                            "         collections.NotNestedCollection(integerListA);" + 
                            "\r\n" + 
                            "\r\n" + 
                            "         List<int> integerListB = new List<int>();" + 
                            "\r\n" + 
                            "         integerListB.Add(4);\r\n" + 
                            "         integerListB.Add(5);\r\n" + 
                            "         integerListB.Add(6);\r\n" + 
                            "\r\n" + 
                            "         List<int> integerListC = new List<int>();" + 
                            "\r\n" + 
                            "         integerListC.Add(7);\r\n" + 
                            "         integerListC.Add(8);\r\n" + 
                            "         integerListC.Add(9);\r\n" + 
                            "\r\n" + 
                            "         List<ICollection<int>> nestedIntegerLists = \r\n" + 
                            "            new List<ICollection<int>>();\r\n" + 
                            "         nestedIntegerLists.Add(integerListA);" + 
                            "\r\n" + 
                            "         nestedIntegerLists.Add(integerListB);" + 
                            "\r\n" + 
                            "         nestedIntegerLists.Add(integerListC);" + 
                            "\r\n" + 
                            "\r\n" + 
                            "         collections.NestedCollection" + 
                            "(nestedIntegerLists);\r\n" + 
                            "      }\r\n" + 
                            "   }\r\n" + 
                            "}")]
    [RuleDescriptionAttribute("Avoid API that require users to instantiate a generic " + 
                            "type with another generic type as type argument. The " + 
                            "syntax gets too complex.")]
    [RuleName("DoNotNestGenericTypesInMemberSignatures")]
    [FriendlyName("Do not nest generic types in member signatures")]
    public class DoNotNestGenericTypesInMemberSignatures:IRule
    {
        #region IRule Members

        // The resolution sample on this class, traced: Main fills integerListA with 1, 2, 3,
        // integerListB with 4, 5, 6 and integerListC with 7, 8, 9.
        // NotNestedCollection(integerListA) prints 1 to 3. The three lists then go into a
        // List<ICollection<int>>, and NestedCollection walks the outer collection and each inner
        // one, printing 1 through 9. That list converts to ICollection<ICollection<int>> because
        // its type argument is exactly ICollection<int>. A List<List<int>> would not convert,
        // since ICollection<T> is invariant, so callers of a nested signature must build exactly
        // the nested type it names.
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
