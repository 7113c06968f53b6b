using System;

namespace SolnoRel
{
    /// <summary>
    /// Disposable byte link to a device, opened by listDevices index or by serial number. Most
    /// calls report success as a bool.
    /// </summary>
    public interface device : IDisposable
    {
        string[] listDevices(); // must return same device at given index
        bool open(int device,uint baud); //Open device by  index . Return true if success.
        bool open(string Serial, uint baud); //Open device by serial number. Return true if success.

        bool close(); //Close device. Return true if success.
        bool putByte(byte b); //Write a byte to device. Return true if success.
        bool getByte(ref byte b); //read a byte from device. Return true if success.
        bool flush(); // Flush pending data to the device. Return true if success.
        bool synchronize(); // Synchronize reading and writing operations with device. Return true if success. 
        bool signal(bool on); // Put the signal line in low/high. Return true if success.
        bool getLine(); // Get the signal line value. 
        bool setLine(bool status); // Set the signal line direction - true = out.
        string getSerialNumber(); // Get the device's serial number if available, otherwise null.
    }
}
