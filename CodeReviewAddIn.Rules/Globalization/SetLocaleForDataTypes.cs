/*
 * Gives SetLocaleForDataTypes the Globalization category through class attributes; the blank lines
 * around them do not detach the attributes, which still apply to the class. Its description says a
 * new DataSet or DataTable takes the current culture as its Locale. The two-argument
 * RuleResolution makes HasResolution true and holds a CR LF separated sample program in Code.
 */
using System;

namespace CodeReviewAddIn.Rules.Globalization
{
    /// <summary>
    /// To fix a violation of this rule, explicitly set the locale for the DataTable 
    /// or DataSet.
    /// </summary>

    [FriendlyName("Set locale for data types")]
    [RuleDescriptionAttribute("In most cases, Locale should be explicitly set to CultureInfo.InvariantCulture on DataSet and DataTable instances. Upon creation of a DataSet or DataTable instance, the Locale is set to the current culture. In most cases, the Locale should be set to CultureInfo.InvariantCulture to guarantee proper sorting behavior in all cultures.")]
    [RuleResolution("To fix a violation of this rule, explicitly set the locale for the DataTable or DataSet.", "using System;\r\n" + 
                            "using System.Data;\r\n" + 
                            "using System.Globalization;\r\n" + 
                            "\r\n" + 
                            "namespace GlobalLibrary\r\n" + 
                            "{\r\n" + 
                            "    public class MakeDataTables\r\n" + 
                            "    {\r\n" + 
                            "        // Violates rule: SetLocaleForDataTypes.\r\n" + 
                            "        public DataTable MakeBadTable()\r\n" + 
                            "        {\r\n" + 
                            "            DataTable badTable = new DataTable('Customers');\r\n" + 
                            "            DataColumn keyColumn = badTable.Columns.Add" + 
                            "('ID', typeof(Int32));\r\n" + 
                            "            keyColumn.AllowDBNull = false;\r\n" + 
                            "            keyColumn.Unique = true;\r\n" + 
                            "            badTable.Columns.Add('LastName', typeof(String));" + 
                            "\r\n" + 
                            "            badTable.Columns.Add('FirstName', typeof(String));" + 
                            "\r\n" + 
                            "            return badTable;\r\n" + 
                            "        }" + 
                            "\r\n" + 
                            "\r\n" + 
                            "        public DataTable MakeGoodTable()\r\n" + 
                            "        {\r\n" + 
                            "            DataTable goodTable = new DataTable('Customers');" + 
                            "\r\n" + 
                            "            // Satisfies rule: SetLocaleForDataTypes.\r\n" + 
                            "            goodTable.Locale = CultureInfo.InvariantCulture;" + 
                            "\r\n" + 
                            "            DataColumn keyColumn = goodTable.Columns.Add" + 
                            "('ID', typeof(Int32));\r\n" + 
                            "            \r\n" + 
                            "            keyColumn.AllowDBNull = false;\r\n" + 
                            "            keyColumn.Unique = true;\r\n" + 
                            "            goodTable.Columns.Add('LastName', typeof(String));" + 
                            "\r\n" + 
                            "            goodTable.Columns.Add" + 
                            "('FirstName', typeof(String));\r\n" + 
                            "            return goodTable;\r\n" + 
                            "        }\r\n" + 
                            "    }\r\n" + 
                            "}")]
    [RuleName("SetLocaleForDataTypes")]
    [RuleCategory("Globalization")]
    
    public class SetLocaleForDataTypes:IRule
    {
        #region IRule Members

        // The resolution sample on this class, traced: MakeBadTable builds a Customers table with
        // a non-null, unique Int32 ID column and string LastName and FirstName columns. It leaves
        // Locale at the current culture, and the sample marks that method as the violation.
        // MakeGoodTable builds the same three columns but first assigns
        // CultureInfo.InvariantCulture to Locale. String sorting and comparison in that table then
        // do not depend on the machine's culture: rows sorted on LastName come back in the same
        // order whatever culture the process runs under.
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
