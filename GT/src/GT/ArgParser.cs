using System;
using System.Collections.Generic;

namespace GT
{
    /// <summary>
    /// Simple command line parser: switches start with '-' and name a handler added with Add; every
    /// other argument goes to the default handler given at construction.
    /// </summary>
    public class ArgParser
    {
        private class Switch
        {
            public string Name;
            public string Description;
            public Action Handler;
        }

        private readonly Action<string> m_DefaultHandler;
        private readonly List<Switch> m_Switches = new List<Switch>();

        public ArgParser(Action<string> defaultHandler)
        {
            m_DefaultHandler = defaultHandler;
        }

        public void Add(string name, string description, Action handler)
        {
            m_Switches.Add(new Switch { Name = name, Description = description, Handler = handler });
        }

        /// <summary>
        /// Runs the handler of each argument in order; an unknown switch throws before the
        /// arguments after it are looked at.
        /// </summary>
        public void Parse(string[] args)
        {
            foreach (string arg in args)
            {
                if (arg.Length > 1 && arg[0] == '-')
                {
                    string name = arg.TrimStart('-');
                    Switch sw = m_Switches.Find(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
                    if (sw == null)
                    {
                        throw new ArgumentException("Unknown switch '" + arg + "'. Use -help to list the switches.");
                    }
                    sw.Handler();
                }
                else if (m_DefaultHandler != null)
                {
                    m_DefaultHandler(arg);
                }
            }
        }

        /// <summary>Prints the switches and their descriptions to the console.</summary>
        public void Help()
        {
            Console.WriteLine("Usage: " + AppDomain.CurrentDomain.FriendlyName + " [switches] [file]");
            foreach (Switch sw in m_Switches)
            {
                Console.WriteLine(string.Format("  -{0,-16}{1}", sw.Name, sw.Description));
            }
        }
    }
}
