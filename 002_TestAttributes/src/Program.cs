/*
 * Builds two sample people and for each runs Format, AutoPopulate and then Validate as one chain
 * before printing the person. If any step throws, the person is still printed in whatever state
 * the chain left it, but the message appears only for a ValidationException.
 */
namespace TestAttributes
{

    using FormatingAttributes;

    using Extentions;

    using System;
    using System.Collections.Generic;

    class Program
    {
        static void Main(string[] args)
        {
            List<Person> people = new List<Person>();
            people.Add(new Person { Name = "john", FamilyName = "smith dC", Age = 22 });
            // Age 101 lies outside the 1 to 100 given to RangeValidator on Person.Age.
            people.Add(new Person() { Name = "Judy", FamilyName = "Abbout Story", Age = 101 });

            foreach(var item in people)
            {
                bool valid;
                try
                {
                    valid = item.Format().AutoPopulate().Validate();

                    Console.WriteLine(item.ToString());
                }
                catch (Exception e)
                {
                    Console.WriteLine(item.ToString()); Console.WriteLine();
                    if (e is ValidationException)
                    {
                        Console.WriteLine(e.Message);
                        Console.WriteLine();
                    }
                }
            }

            // Waits for Enter so the console output stays visible.
            Console.ReadLine();
        }
    }
}
