/*
 * Passes Vixen's channel events to the native uDMX library through uDMXWrapper. Each event sends
 * its values as one block beginning at channel 1, Setup opens the library's own configuration, and
 * Shutdown writes zeros to all 512 channels. Initialize and Startup do nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Vixen;

namespace uDMXVixen
{
    public class uDMXVixen : IEventDrivenOutputPlugIn
    {
        private byte[] Daten = new byte[512];

        public uDMXVixen()
        {
        }

        #region IEventDrivenOutputPlugIn Members

        public void Event(byte[] channelValues)
        {
            // Clamps to a 512-channel DMX universe: 600 values give a count of 512 and 40 give 40.
            // A null array gives a count of 0 and is still passed on as null.
            int count = channelValues == null ? 0 : Math.Min(channelValues.Length, 512);
            uDMXWrapper.ChannelsSet((uint)count, 1, channelValues);
        }

        #endregion

        #region IPlugIn Members

        public void Initialize(IExecutable executableObject, SetupData setupData, XmlNode setupNode)
        {
        }

        #endregion

        #region IOutputPlugIn Members

        public HardwareMap[] HardwareMap
        {
            get
            {
                // A new one-entry map is built on each read, naming this plugin on port 0.
                return new HardwareMap[]
				{
					new HardwareMap("uDMXVixen", 0)
				};
            }
        }

        public void Setup()
        {
            uDMXWrapper.Configure();
        }

        public void Shutdown()
        {
            // A frame covering all 512 channels, so every output is set to zero, not just the
            // channels last sent.
            byte[] Daten = new byte[512];
            for (int i = 0; i < 512; i++ )
            {
                Daten[i] = 0;
            }
            // The same zero frame is sent three times in a row.
            uDMXWrapper.ChannelsSet(512, 1, Daten);
            uDMXWrapper.ChannelsSet(512, 1, Daten);
            uDMXWrapper.ChannelsSet(512, 1, Daten);
        }

        public List<Form> Startup()
        {
            return new List<Form>();
        }

        #endregion

        #region IDescriptable Members

        public string Author
        {
            get { return "Jan Example"; }
        }

        public string Description
        {
            get { return "AVR Based buffered DMX-Transmitter"; }
        }

        public string Name
        {
            get { return "uDMXVixen"; }
        }

        #endregion
    }

}
