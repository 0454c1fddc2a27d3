// Stand-in for the Vixen host: the plug-in types it hands out and the part of it that loads and
// drives an output plug-in. Each line on standard input is one event of channel values, the line
// "setup" opens the plug-in's setup, and end of input shuts the plug-in down.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace Vixen
{
    public interface IDescriptable
    {
        string Author { get; }
        string Description { get; }
        string Name { get; }
    }

    public interface IPlugIn : IDescriptable
    {
        void Initialize(IExecutable executableObject, SetupData setupData, XmlNode setupNode);
    }

    public interface IOutputPlugIn : IPlugIn
    {
        HardwareMap[] HardwareMap { get; }
        void Setup();
        void Shutdown();
        List<Form> Startup();
    }

    public interface IEventDrivenOutputPlugIn : IOutputPlugIn
    {
        void Event(byte[] channelValues);
    }

    public interface IExecutable
    {
    }

    public class SetupData
    {
    }

    public class HardwareMap
    {
        public string Name;
        public int Index;

        public HardwareMap(string name, int index)
        {
            Name = name;
            Index = index;
        }
    }

    public static class Host
    {
        public static void Main(string[] args)
        {
            Type type = Assembly.LoadFrom(args[0]).GetTypes().First(t => typeof(IEventDrivenOutputPlugIn).IsAssignableFrom(t));
            IEventDrivenOutputPlugIn plugIn = (IEventDrivenOutputPlugIn)Activator.CreateInstance(type);
            Console.WriteLine("{0} by {1}: {2}", plugIn.Name, plugIn.Author, plugIn.Description);
            foreach (HardwareMap map in plugIn.HardwareMap)
            {
                Console.WriteLine("port {0} {1}", map.Name, map.Index);
            }
            plugIn.Initialize(null, new SetupData(), new XmlDocument().CreateElement("Setup"));
            plugIn.Startup();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line == "setup")
                {
                    plugIn.Setup();
                }
                else
                {
                    plugIn.Event(line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(byte.Parse).ToArray());
                }
            }
            plugIn.Shutdown();
        }
    }
}
