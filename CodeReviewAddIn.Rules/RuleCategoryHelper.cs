/*
 * Keeps a fixed list of rule category names and answers whether a given name is in it.
 */
using System;
using System.Collections.Generic;

namespace CodeReviewAddIn.Rules
{
    public static class RuleCategoryHelper
    {
        private static string[] _categories = 
        {
            "Design",
            "Globalization",
            "Interoperability",
            "NamingConvension",
            "Performance",
            "Usage",
            "Mobility",
            "Portability",
            "Custom"
        };

        public static bool IsSupportedCategory(string category)
        {
            // Builds a fresh list on each call. Matching is exact and case-sensitive, so design or
            // null both return false.
            List<string> categories = new List<string>(_categories);
            return categories.Contains(category);
        }

        public static List<string> GetSupportedCategories()
        {
            // Returns a new copy, so callers may change it without touching _categories.
            List<string> categories = new List<string>(_categories);

            return categories;
        }
    }
}
