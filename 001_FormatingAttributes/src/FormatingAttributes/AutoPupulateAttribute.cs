/*
 * Marks a string property that AutoPopulate fills by joining the named properties' values; an
 * explicit null argument leaves PropertyNames null.
 */
using System;

namespace FormatingAttributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class AutoPupulateAttribute : Attribute
    {

        private string[] _propertyNames;

        public string[] PropertyNames { get => _propertyNames; set => _propertyNames = value; }

        public AutoPupulateAttribute(params string[] names)
        {
            if(names != null)
            {
                PropertyNames = names;
            }
        }


    }
}
