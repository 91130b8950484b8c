/*
 * Holds an inclusive MinValue and MaxValue pair that Validate reads by reflection; a marked int
 * property outside that pair makes Validate throw a RangeException.
 */
using System;

namespace FormatingAttributes
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class RangeValidatorAttribute : Attribute
    {
        int _maxValue;
        private int _minValue;

        public int MaxValue { get => _maxValue; set => _maxValue = value; }
        public int MinValue { get => _minValue; set => _minValue = value; }

        public RangeValidatorAttribute(int MinValue, int MaxValue)
        {
            this.MaxValue = MaxValue;
            this.MinValue = MinValue;
        }
    }
}
