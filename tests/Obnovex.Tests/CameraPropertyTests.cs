/*
 * Round-trips an array of CameraProperty through its XML string form and checks that an empty
 * string is refused with an exception.
 */
using System;
using Obnovex;
using PelmeZa;
using Xunit;

public class CameraPropertyTests
{
    [Fact]
    public void CamerasRoundTripThroughXml()
    {
        var cameras = new[] { new CameraProperty { enabled = true, host = "127.0.0.1", input = Input.input12 }, new CameraProperty() };
        string xml = CameraProperty.serialize(cameras);
        var back = CameraProperty.deSerialize(xml);
        // Stored by name, read as the switcher's input id.
        Assert.Contains("<input>input12</input>", xml);
        Assert.Equal(12, (long)back[0].input);
        Assert.True(back[0].enabled);
        Assert.Equal("127.0.0.1", back[0].host);
        // A camera built with no settings comes back with a null input, so an unset input survives
        // the trip.
        Assert.Null(back[1].input);
    }

    [Fact]
    public void EmptyXmlThrows()
    {
        Assert.Throws<InvalidOperationException>(() => CameraProperty.deSerialize(""));
    }
}
