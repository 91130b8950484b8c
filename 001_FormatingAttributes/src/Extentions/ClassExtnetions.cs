/*
 * Reflection-based extension methods that act on attributes placed on an object's public
 * properties. AutoPopulate and Format rewrite string properties in place and return the same
 * instance, so calls can be chained. Validate reads range and odd-number attributes and throws
 * ValidationException on the first failure. ConvertToString writes the type name and each public
 * property value, one per line. Attribute settings are read by looking up their properties by
 * name, so those names must stay as they are.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using CustomAttributes;
using FormatingAttributes;

namespace Extentions
{
    public static class ClassExtnetions
    {

        /// <summary>
        /// For each property marked AutoPupulate, reads the listed properties in order and writes
        /// their values, each followed by a space, into it; FirstName "Ann" and LastName "Lee" give
        /// "Ann Lee ".
        /// </summary>
        public static T AutoPopulate<T>(this T input) where T : class
        {
            PropertyInfo[] properties = input.GetType().GetProperties();
            foreach (var property in properties)
            {
                var attributes = property.GetCustomAttributes(true);
                foreach (var attribute in attributes)
                {
                    if (attribute is AutoPupulateAttribute)
                    {
                        //get the type of attribute
                        var attributeClass = attribute.GetType();
                        var namesProperty = attributeClass.GetProperty("PropertyNames");
                        string[] PropertyNames = (string[])namesProperty.GetValue(attribute);

                        StringBuilder stringBuilder = new StringBuilder();

                        foreach (var name in PropertyNames)
                        {
                            // Each listed name must match a public property with a non-null value,
                            // and the marked property must be a writable string.
                            var prop = input.GetType().GetProperty(name);
                            var value = prop.GetValue(input);
                            stringBuilder.Append(value.ToString());
                            stringBuilder.Append(" ");
                        }

                        property.SetValue(input, stringBuilder.ToString());
                    }
                }

            }

            return input;
        }

        public static string ConvertToString<T>(this T input) where T : class
        {
            var stringBuilder = new StringBuilder();
            string className = input.GetType().ToString();
            PropertyInfo[] properties = input.GetType().GetProperties();

            stringBuilder.Append($"Class Name : {className} {Environment.NewLine}");

            foreach (var property in properties)
            {
                // A null property value prints as nothing after the colon, because interpolation
                // renders null as an empty string.
                stringBuilder.Append($"{property.Name} : {property.GetValue(input)}{Environment.NewLine}");
            }

            return stringBuilder.ToString();
        }

       
        /// <summary>
        /// Applies every ToUpper attribute on each public property; the marked property must be a
        /// readable, writable string whose value is non-null.
        /// </summary>
        public static T Format<T>(this T input)  where T : class
        {
            PropertyInfo[] properties = input.GetType().GetProperties();
            foreach (var property in properties)
            {
                var attributes  = property.GetCustomAttributes(true);
                foreach (var attribute in attributes)
                {
                    if (attribute is ToUpperAttribute)
                    {
                        var value = property.GetValue(input).ToString();
                        //get the type of attribute
                        var attributeClass = attribute.GetType();
                        var typeProperty = attributeClass.GetProperty("Type");

                        var type = (ToUpperTypes)typeProperty.GetValue(attribute);
                        // With several ToUpper attributes on one property, each result is written
                        // back, and the next one starts from it.
                        ToUpperAttribute(ref value,type);

                        property.SetValue(input, value);
                    }
                }
            }
            return input;
        }


        /// <summary>
        /// Rewrites value through the ref parameter according to the mode; any other enum value
        /// leaves it unchanged.
        /// </summary>
        private static void ToUpperAttribute(ref string value , ToUpperTypes type)
        {
            switch (type)
            {
                case ToUpperTypes.FirstLetter:
                    if (String.IsNullOrEmpty(value)) { break; }

                    // Only the first character changes: "hello world" becomes "Hello world".
                    value = char.ToUpper(value.ToCharArray()[0]).ToString() + value.Substring(1);
                    break;

                case ToUpperTypes.FirstAndAfterSpace:
                    if (String.IsNullOrEmpty(value)) { break; }
                    var stringBuilder = new StringBuilder();

                    // Splitting on single spaces keeps empty pieces for repeated spaces, so "hi
                    // there" becomes "Hi  There " with a space appended after the last word.
                    foreach (var item in value.Split(' '))
                    {
                        if (item.Length > 0)
                            stringBuilder.Append(char.ToUpper(item.ToCharArray()[0]).ToString() + item.Substring(1));
                        stringBuilder.Append(' ');
                    }

                    value = stringBuilder.ToString();
                    break;

                case ToUpperTypes.AllLetters:
                    // Uses the current culture's casing rules, so results can differ by locale.
                    value = value.ToUpper();
                    break;
            }
        }

        /// <summary>
        /// Returns false for a type with no public properties; otherwise true, since the
        /// per-property check either returns true or throws.
        /// </summary>
        public static bool Validate<T>(this T input)
        {
            PropertyInfo[] properties = input.GetType().GetProperties();
            bool output = properties.Length > 0;
            foreach (var property in properties)
            {
                output &= input.Validate(property.Name);
            }
            return output;
        }


        public static bool Validate<T>(this T input,string PropertyName)
        {
            PropertyInfo Property = input.GetType().GetProperty(PropertyName);
            var attributes = Property.GetCustomAttributes(true);
            bool output = true;
            foreach (var attribute in attributes)
            {
                if (attribute is RangeValidatorAttribute)
                {
                    // The unboxing cast needs the property to be exactly int, or
                    // InvalidCastException is thrown.
                    int value = (int)Property.GetValue(input);
                    var MinValue = attribute.GetType().GetProperty("MinValue");
                    var MaxValue = attribute.GetType().GetProperty("MaxValue");
                    var min = (int)MinValue.GetValue(attribute);
                    var max = (int)MaxValue.GetValue(attribute);
                    output &= RangeValidator(value, min, max,PropertyName);
                }
                else if (attribute is IsOddNumberAttribute)
                {
                    int value = (int)Property.GetValue(input);
                    // The remainder test lets negative odd numbers pass, since -3 % 2 is -1; 4
                    // throws.
                    if (value % 2 == 0) { throw new ValidationException(ValidationException.Types.OddException, $"The value of Property {PropertyName} is {value} which is not Odd!!!"); }
                }
            }
            
            return output;
        }

        private static bool RangeValidator(int value, int min, int max,string PropertyName)
        {
            // Both bounds are inclusive: with min 1 and max 10, 10 passes and 11 throws a
            // RangeException.
            var output = (value <= max && value >= min);

            if (!output)
                throw new ValidationException(ValidationException.Types.RangeException, $"The value of property {PropertyName} is not between {min} and {max}");
            return output;
        }
    }
}
