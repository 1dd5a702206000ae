using RXD.Base;
using RXD.Blocks;
using Xunit;

namespace EllaNor.Tests
{
    public class BlockTests
    {
        [Fact]
        public void PropertiesKeepTheirDeclaredTypes()
        {
            BinRXD rxd = BinRXD.Create();
            var can = new BinCanInterface();
            can.header.uniqueid = rxd.NewUID;
            rxd.Add(can);

            int speed = 500000, number = 2;
            can[BinCanInterface.BinProp.CANBusSpeed] = speed;
            can[BinCanInterface.BinProp.PhysicalNumber] = number;
            can[BinCanInterface.BinProp.Type] = 1;

            object readSpeed = can[BinCanInterface.BinProp.CANBusSpeed];
            object readNumber = can[BinCanInterface.BinProp.PhysicalNumber];
            object readType = can[BinCanInterface.BinProp.Type];
            Assert.Equal(500000u, Assert.IsType<uint>(readSpeed));
            Assert.Equal((byte)2, Assert.IsType<byte>(readNumber));
            Assert.Equal(CanType.CAN_FD, Assert.IsType<CanType>(readType));

            BinBase message = rxd.AddCANMessage();
            Assert.Null(message[BinCanMessage.BinProp.UID]);
            Assert.Same(can, rxd[can.header.uniqueid]);
            Assert.Null(rxd[60000]);
            Assert.Equal((byte)2, rxd.DetectBusChannel(can.header.uniqueid));
        }
    }
}
