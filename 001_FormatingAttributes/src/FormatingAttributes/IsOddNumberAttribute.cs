/*
 * Data-free marker; Validate throws OddException when the marked int property is even.
 */
using System;

namespace FormatingAttributes
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class IsOddNumberAttribute : Attribute
    {

        public IsOddNumberAttribute()
        {

        }
            
            
           
    }
}
