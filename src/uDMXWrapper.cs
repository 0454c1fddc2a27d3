/*
 * Declares P/Invoke entry points into the native uDMX.dll. The library is only looked up when a
 * method is first called, so a missing DLL fails at that call rather than at load time.
 */
using System;
using System.Runtime.InteropServices;

namespace uDMXVixen {

    class uDMXWrapper {

    /// <summary>
    /// ChanCnt values from Data are written starting at channel ChanFirst.
    /// </summary>
    [DllImport("uDMX.dll", EntryPoint = "ChannelsSet")]
    public static extern bool ChannelsSet(uint ChanCnt, uint ChanFirst, byte[] Data);   
    
    [DllImport("uDMX.dll", EntryPoint = "ChannelSet")]
    public static extern Boolean ChannelSet(uint Channel, byte Data);    

    [DllImport("uDMX.dll", EntryPoint = "Configure")]
    public static extern bool Configure();    

    [DllImport("uDMX.dll", EntryPoint = "Info")]
    public static extern bool Info();
    }

}
