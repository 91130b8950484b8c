/*
 * Exercises attribute-driven extension methods on small nested classes whose properties carry
 * formatting, population and validation attributes. It also runs the program's entry point once
 * with console output captured. Each test builds an object, calls an extension method on it, and
 * compares the returned object, string, boolean or thrown exception with literal expectations.
 */
namespace Tests
{
    using System;
    using System.IO;
    using CustomAttributes;
    using Extentions;
    using FormatingAttributes;
    using TestAttributes;
    using Xunit;

    public class ClassExtnetionsTests
    {
        class Cased
        {
            [ToUpper(ToUpperTypes.FirstLetter)]
            public string First { get; set; }

            [ToUpper(ToUpperTypes.FirstAndAfterSpace)]
            public string Words { get; set; }

            [ToUpper]
            public string All { get; set; }
        }

        class Named
        {
            public string Name { get; set; }

            public string FamilyName { get; set; }

            [AutoPupulate("Name", "FamilyName")]
            public string FullName { get; set; }
        }

        class Counted
        {
            [RangeValidator(1, 9)]
            [IsOddNumber]
            public int Number { get; set; }
        }

        [Fact]
        public void ProgramPrintsEachPersonWithItsValidationMessage()
        {
            var output = new StringWriter();
            // Both console streams are saved so the finally block can restore them even if the
            // program throws; otherwise later tests would keep writing into this StringWriter.
            var (oldOut, oldIn) = (Console.Out, Console.In);
            Console.SetOut(output);
            // An empty reader makes any console read reach end of input at once instead of waiting
            // for the keyboard.
            Console.SetIn(new StringReader(""));
            try
            {
                // The entry point is static, so the target is null; its single argument is an
                // empty string array standing in for args.
                typeof(Person).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Console.SetOut(oldOut);
                Console.SetIn(oldIn);
            }

            var text = output.ToString();
            Assert.Contains(" Full Name : JOHN Smith dC  ", text);
            Assert.Contains("The value of Property Age is 22 which is not Odd!!!", text);
            Assert.Contains(" Full Name : JUDY Abbout Story  ", text);
            Assert.Contains("The value of property Age is not between 1 and 100", text);
        }

        [Theory]
        [InlineData("ab cd", "Ab cd", "Ab Cd ", "AB CD")]
        [InlineData("", "", "", "")]
        public void FormatCapitalisesByEachModeAndLeavesEmptyStrings(string input, string first, string words, string all)
        {
            // The empty row checks that every mode leaves an empty string unchanged; for "ab cd"
            // the word mode is expected to leave a trailing space after the last word.
            var cased = new Cased { First = input, Words = input, All = input }.Format();

            Assert.Equal(first, cased.First);
            Assert.Equal(words, cased.Words);
            Assert.Equal(all, cased.All);
        }

        [Fact]
        public void AutoPopulateJoinsListedPropertiesEachFollowedBySpace()
        {
            // Each listed property value is appended followed by one space, so the two names give
            // "Ann Lee " with a trailing space.
            Assert.Equal("Ann Lee ", new Named { Name = "Ann", FamilyName = "Lee" }.AutoPopulate().FullName);
        }

        [Fact]
        public void ConvertToStringListsClassNameThenEachProperty()
        {
            var n = Environment.NewLine;

            // The nested type appears with '+' between outer and inner names, and unset properties
            // print nothing after the colon.
            Assert.Equal($"Class Name : Tests.ClassExtnetionsTests+Named {n}Name : Ann{n}FamilyName : {n}FullName : {n}",
                new Named { Name = "Ann" }.ConvertToString());
        }

        [Fact]
        public void ValidateAcceptsWholeObjectAndPropertyByName()
        {
            var counted = new Counted { Number = 5 };

            Assert.True(counted.Validate());
            Assert.True(counted.Validate("Number"));
        }

        [Fact]
        public void RangeBoundsAreInclusive()
        {
            Assert.True(new Counted { Number = 1 }.Validate());
            Assert.True(new Counted { Number = 9 }.Validate());
        }

        [Theory]
        [InlineData(4, "The value of Property Number is 4 which is not Odd!!!")]
        [InlineData(11, "The value of property Number is not between 1 and 9")]
        public void BrokenRuleThrowsValidationException(int number, string message)
        {
            // 4 lies inside 1..9 but is even, so only the odd check fails; 11 is odd but above 9,
            // so the range message is expected.
            var e = Assert.Throws<ValidationException>(() => new Counted { Number = number }.Validate());

            Assert.Equal(message, e.Message);
        }

        [Fact]
        public void ObjectWithoutPublicPropertiesIsInvalid()
        {
            // A plain object has no public properties to check, and the expected result is false.
            Assert.False(new object().Validate());
        }
    }
}
