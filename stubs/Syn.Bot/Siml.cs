// Stand-in for the Syn.Bot assembly of the SIML chat bot, which no registry serves: only the members
// that the Textop plug-in calls.
namespace Syn.Bot.Siml
{
    using System.Collections.Generic;
    using System.Xml.Linq;

    /// <summary>
    /// What the bot hands a tag handler: the element met and the user it answers.
    /// </summary>
    public class Context
    {
        public XElement Element { get; set; }
        public BotUser User { get; set; }
    }

    public class BotUser
    {
        public Variables Vars { get; } = new Variables();
    }

    /// <summary>
    /// The user's variables by name; a name read for the first time gets a new, empty variable.
    /// </summary>
    public class Variables
    {
        private readonly Dictionary<string, Variable> _variables = new Dictionary<string, Variable>();

        public Variable this[string name]
        {
            get
            {
                if (!_variables.TryGetValue(name, out var variable))
                    _variables[name] = variable = new Variable();
                return variable;
            }
        }
    }

    public class Variable
    {
        public string Value { get; set; }
    }
}
