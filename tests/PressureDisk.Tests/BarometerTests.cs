/*
 * Finds the single simulated HID device and checks that a path with an extra character gives no
 * device file, while the real path reports vendor 0x04D8 and product 0x003F. It then hands a fresh
 * device file on the same path to a Barometer. It sends an ID message and a values message, checks
 * the reply name and that pressure and temperature fall in the simulated ranges, and ends by
 * disconnecting.
 */
using System.Linq;
using USB_Barometer;
using USBHID;
using Xunit;

namespace PressureDisk.Tests
{
    /// <summary>The USB barometer through Barometer and USB_HID, against the HID host stand-in.</summary>
    public class BarometerTests
    {
        [Fact]
        public void BarometerFoundByVendorAndProductAnswersIdAndValues()
        {
            string path = USB_HID.getHidDevices().Single();
            Assert.Null(USB_HID.getDeviceFile(path + "x"));
            USB_HID probe = USB_HID.getDeviceFile(path);
            HIDD_ATTRIBUTES attributes = probe.getHidAttributes();
            // The probe handle is closed before a second device file on the same path is opened
            // for connect.
            probe.close();
            Assert.Equal(0x04D8, attributes.VendorID);
            Assert.Equal(0x003F, attributes.ProductID);

            Barometer barometer = new Barometer();
            barometer.connect(USB_HID.getDeviceFile(path));
            // usbSendAndWait returns the reply, which is cast to the same message type that was
            // sent.
            BAROMETER_MESSAGE_ID id = (BAROMETER_MESSAGE_ID)barometer.usbSendAndWait(new BAROMETER_MESSAGE_ID());
            Assert.Equal("USB Barometer (simulated)", id.getName());
            BAROMETER_MESSAGE_VALUES values = (BAROMETER_MESSAGE_VALUES)barometer.usbSendAndWait(new BAROMETER_MESSAGE_VALUES());
            Assert.InRange(values.pressure, 1000f, 1025f);
            Assert.InRange(values.temperature, 20f, 24f);
            barometer.disconnect();
            Assert.False(barometer.isConnected);
        }
    }
}
