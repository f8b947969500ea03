/*
 * Declares the UsePropertiesWhereAppropriate rule in the Design category as an IRule class
 * described only through attributes. The description lists when a method is preferable to a
 * property, and the sample class Appointment shows methods on both sides of that line. Validate
 * throws on every call.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using Reflection=System.Reflection;

namespace CodeReviewAddIn.Rules.Design
{
    // In the sample, GetNextAvailableID shows why a side effect keeps a member a method: the
    // static counter starts at 0, the first call raises it to 1 and returns 0, the second raises
    // it to 2 and returns 1, so two calls in a row differ. GetCustomerHistory and
    // GetDiscountScaleForUpdate stay methods because they return arrays, the latter a static
    // mutable one, and GetWeekDayString stays one because it converts a value. The Get and Set
    // pairs for customer name, customer ID and schedule time only read or write one field, which
    // is the case the rule wants turned into properties.
    [RuleName("UsePropertiesWhereAppropriate")]
    [RuleCategory("Design")]
    [FriendlyName("Use properties where appropriate")]
    [RuleResolution("To fix a violation of this rule, change the method to a property.", @"using System;
using System.Globalization;
using System.Collections;
namespace DesignLibrary
{
   // Illustrates the behavior of rule: 
   //  UsePropertiesWhereAppropriate.

   public class Appointment
   {
      static long nextAppointmentID;
      static double[] discountScale = {5.0, 10.0, 33.0};
      string customerName;
      long customerID;
      DateTime when;

      // Static constructor.
      static Appointment()
      {
         // Initializes the static variable for Next appointment ID.
      }

      // This method will violate the rule, but should not be a property.
      // This method has an observable side effect. 
      // Calling the method twice in succession creates different results.
      public static long GetNextAvailableID()
      {
         nextAppointmentID++;
         return nextAppointmentID - 1;
      }

      // This method will violate the rule, but should not be a property.
      // This method performs a time-consuming operation. 
      // This method returns an array.

      public Appointment[] GetCustomerHistory()
      {
         // Connect to a database to get the customer's appointment history.
         return LoadHistoryFromDB(customerID);
      }

      // This method will violate the rule, but should not be a property.
      // This method is static but returns a mutable object.
      public static double[] GetDiscountScaleForUpdate()
      {
         return discountScale;
      }

      // This method will violate the rule, but should not be a property.
      // This method performs a conversion.
      public string GetWeekDayString()
      {
         return DateTimeFormatInfo.CurrentInfo.GetDayName(when.DayOfWeek);
      }
         
      // These methods will violate the rule, and should be properties.
      // They each set or return a piece of the current object's state.

      public DayOfWeek GetWeekDay ()
      {
         return when.DayOfWeek;
      }

      public void  SetCustomerName (string customerName)
      {
         this.customerName = customerName;
      }
      public string GetCustomerName ()
      {
         return customerName;
      }

     public void SetCustomerID (long customerID)
      {
         this.customerID = customerID;
      }

      public long GetCustomerID ()
      {
         return customerID;
      }
      
      public void SetScheduleTime (DateTime when)
      {
         this.when = when;
      }

      public DateTime GetScheduleTime ()
      {
         return when;
      }

      // Time-consuming method that is called by GetCustomerHistory.
      Appointment[] LoadHistoryFromDB(long customerID)
      {
         ArrayList records = new ArrayList();
         // Load from database.
         return (Appointment[])records.ToArray();
      }
   }
}")]
    [RuleDescriptionAttribute(
        "Properties should be used instead of Get/Set methods in most situations. Methods are preferable to properties in the following situations: the operation is a conversion, is expensive or has an observable side-effect; the order of execution is important; calling the member twice in succession creates different results; a member is static but returns a mutable value; or the member returns an array.")]
    public class UsePropertiesWhereAppropriate : IRule
    {
        // Throws System.Exception on every call and returns no result, so a caller that runs this
        // rule must catch the exception to continue.
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }

}
