/*
 * Holds a person's name, family name, age and a full name that only this class can set, each
 * tagged with attributes carrying arguments such as the range 1 to 100 or the source property
 * names; ToString prints each value on its own line.
 */
namespace TestAttributes
{
    using FormatingAttributes;

    using System;
    using CustomAttributes;

    public class Person
    {

        [RangeValidator(1, 100)]
        [IsOddNumber]
        public int Age { get; set; }

        [ToUpperAttribute(ToUpperTypes.FirstLetter)]
        public string FamilyName { get; set; }


        [ToUpperAttribute(ToUpperTypes.AllLetters)]
        public string Name { get; set; }


        [AutoPupulateAttribute(new string[] {"Name" , "FamilyName"})]
        public string FullName { get; private set; }


        public override string ToString()
        {
            return $"Class Name : Peson {Environment.NewLine} Name : {Name} {Environment.NewLine} Family Name : {FamilyName} {Environment.NewLine} Full Name : {FullName} {Environment.NewLine} Age : {Age}";
        }

    }
}
