// Does the robot host's part for the plug-in, and no more: gets the tag names from Add, calls the
// handler named like the element with a Context of it and a new user, and prints the result.
// dotnet run --project UserSIMLadaptators/example -- '<Textop Function="split" Delimitor=",">a,b,c</Textop>'
namespace UserSIMLadaptators.Example
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Linq;
    using Syn.Bot.Siml;

    public static class Program
    {
        public static void Main(string[] args)
        {
            var element = XElement.Parse(args[0]);
            var names = new List<string>();
            Simladaptators.adaptators.Add(string.Empty, ref names);
            if (!names.Contains(element.Name.LocalName))
            {
                Console.WriteLine("No handler for <{0}>", element.Name);
                return;
            }
            var user = new BotUser();
            var handler = typeof(Simladaptators).GetMethod(element.Name.LocalName);
            var result = (string)handler.Invoke(null, new object[] { new Context { Element = element, User = user } });
            Console.WriteLine(result);
            if (element.Attribute("Function")?.Value.ToLower() == "split" && int.TryParse(result, out var count))
            {
                for (int i = 1; i <= count; i++)
                    Console.WriteLine("ressplit_{0} = {1}", i, user.Vars["ressplit_" + i].Value);
            }
        }
    }
}
