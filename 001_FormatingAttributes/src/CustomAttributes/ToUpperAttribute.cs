/*
 * Marks a property for Format to uppercase using the stored ToUpperTypes mode, AllLetters by
 * default; several may stack on one property.
 */
using System;

namespace CustomAttributes
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class ToUpperAttribute : Attribute
    {
        private ToUpperTypes _type;

        public ToUpperTypes Type { get => _type; set => _type = value; }
       
        public ToUpperAttribute(ToUpperTypes Type = ToUpperTypes.AllLetters)
        {

            this.Type = Type;
        }
    }
}
