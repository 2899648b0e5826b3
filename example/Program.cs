using System;
using System.Reflection;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;

namespace Example
{
    // The start: does AutoCAD's part and no more. Opens the drawing named by the argument, if any,
    // then runs each command typed on the command line, as AutoCAD runs a plug-in's [CommandMethod].
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                Application.DocumentManager.Open(args[0]);
            }
            Console.Write("Command: ");
            string command;
            while ((command = Console.ReadLine()) != null)
            {
                Run(command.Trim());
                Console.Write("Command: ");
            }
        }

        private static void Run(string command)
        {
            foreach (Type type in typeof(ObvoZa.ProfileEdit).Assembly.GetTypes())
            {
                foreach (MethodInfo method in type.GetMethods())
                {
                    CommandMethodAttribute attribute = (CommandMethodAttribute)Attribute.GetCustomAttribute(method, typeof(CommandMethodAttribute));
                    if (attribute != null && string.Equals(attribute.GlobalName, command, StringComparison.OrdinalIgnoreCase))
                    {
                        method.Invoke(Activator.CreateInstance(type), null);
                        return;
                    }
                }
            }
            Console.WriteLine("Unknown command \"" + command + "\".");
        }
    }
}
