/*
 * Unit tests for the gateway model and converters, with no form involved. They cover how
 * MngrKNXObjects adds, sorts, finds and removes objects, the DPT rule GwKNXObject keeps for its
 * group addresses, how group ranges nest, DPT9 and string value conversion, and the length cap of
 * sprintf. The nested Compiler subclass lets other tests reach BuildTrigger.
 */
using System.Collections.Generic;
using AppCore.Compiler;
using AppCore.Driver;
using AppCore.Gateway;
using AppCore.Helper;
using AppCore.Konnex;
using AppCore.Project;
using GwBaseDefines;
using KonnexDPT;
using Xunit;

namespace AppCore.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// Adds an ASCII object with one group address whose value equals the object number, so
        /// FindGwGrpAddrByValue finds each object by that number.
        /// </summary>
        private static GwKNXObject AddObject(MngrKNXObjects _Mngr, int _Number, string _Name, KNX_DPT_Typ _DPT)
        {
            GwKNXObject obj = _Mngr.Add(GatewayProtocolType.ASCII);
            obj.KnxObjNumber = _Number;
            obj.Name = _Name;
            obj.AddGrpAddr(new GwGroupAddress { Value = _Number, DPT = _DPT });
            return obj;
        }

        [Fact]
        public void ObjectsAreAddedRemovedSortedAndFound()
        {
            MngrKNXObjects mngr = new MngrKNXObjects();
            int modified = 0;
            mngr.Modified += (s, e) => modified++;
            GwKNXObject b = AddObject(mngr, 2, "b", KNX_DPT_Typ.DPT_Switch);
            GwKNXObject c = AddObject(mngr, 3, "c", KNX_DPT_Typ.DPT_Value_Temp);
            GwKNXObject a = AddObject(mngr, 1, "a", KNX_DPT_Typ.DPT_Scaling);
            // Only checks that Modified fired at all; how often each Add raises it is left open.
            Assert.True(modified > 0);

            mngr.SortByObjectNumber(true);
            Assert.Equal(new[] { a, b, c }, mngr.GatewayObjects);
            mngr.SortByName(false);
            Assert.Equal(new[] { c, b, a }, mngr.GatewayObjects);
            mngr.SortByDPT(true);
            // Ascending by DPT gives b (Switch), a (Scaling), c (Value_Temp), the order the test
            // expects for those enum values.
            Assert.Equal(new[] { b, a, c }, mngr.GatewayObjects);

            Assert.Same(c.GrpAddrList[0], mngr.FindGwGrpAddrByValue(3));
            mngr.Remove(c);
            Assert.Null(mngr.FindGwGrpAddrByValue(3));
            Assert.Equal(2, mngr.GatewayObjects.Count);
        }

        [Fact]
        public void ObjectTakesTheDptOfItsFirstGroupAddressAndRefusesAnother()
        {
            GwKNXObject obj = new GwKNXObject();
            List<KNX_DPT_Typ> changes = new List<KNX_DPT_Typ>();
            obj.GATypeChanged += (s, e) => changes.Add(e.DPT);
            GwGroupAddress temp = new GwGroupAddress { DPT = KNX_DPT_Typ.DPT_Value_Temp };
            // The first address fixes the object's DPT; an address of another DPT is refused with
            // false, and one of the same DPT is accepted.
            Assert.True(obj.AddGrpAddr(temp));
            Assert.False(obj.AddGrpAddr(new GwGroupAddress { DPT = KNX_DPT_Typ.DPT_Switch }));
            Assert.True(obj.AddGrpAddr(new GwGroupAddress { DPT = KNX_DPT_Typ.DPT_Value_Temp }));
            Assert.Equal(KNX_DPT_Typ.DPT_Value_Temp, obj.DPT);
            obj.RemoveGrpAddr(temp);
            obj.RemoveGrpAddr(obj.GrpAddrList[0]);
            // GATypeChanged fires when the first address sets the DPT and again when the last one
            // is removed, which leaves DPT_Undefined; adding the matching second address and
            // removing only one address raise nothing.
            Assert.Equal(new[] { KNX_DPT_Typ.DPT_Value_Temp, KNX_DPT_Typ.DPT_Undefined }, changes.ToArray());
        }

        [Fact]
        public void RangeIsNestedUnderItsEnclosingRange()
        {
            MngrKNXGrpAddrs mngr = new MngrKNXGrpAddrs();
            // Ranges are 16-bit group address values: 2048 is main group 1 (1 << 11), 4096 is main
            // group 2, and 2304 to 2559 is the middle group 1/1 with 256 addresses.
            HelperGrpAddrs.AddRange(mngr, 2048, 4095, "main 1");
            HelperGrpAddrs.AddRange(mngr, 4096, 6143, "main 2");
            HelperGrpAddrs.AddRange(mngr, 2304, 2559, "middle 1/1");
            HelperGrpAddrs.AddRange(mngr, 2304, 2310, "part of 1/1");

            // The two main ranges stay at the top level; the middle range goes under main 1, and
            // the small range goes under the middle range rather than beside it.
            Assert.Equal(2, mngr.Ranges.Count);
            KNXGroupRange middle = Assert.Single(mngr.Ranges[0].Childs);
            Assert.Equal("middle 1/1", middle.Name);
            Assert.Equal(256, middle.Size);
            Assert.Equal("part of 1/1", Assert.Single(middle.Childs).Name);
            Assert.Empty(mngr.Ranges[1].Childs);
        }

        /// <summary>
        /// Each row is a value with its KNX 2-byte float, 0.01 × mantissa × 2^exponent, with the
        /// sign in the top bit and a 4-bit exponent. For example, 0x0C1A has exponent 1 and
        /// mantissa 1050, so 0.01 × 1050 × 2 = 21, and 0xF800 is the lowest value the format holds.
        /// </summary>
        [Theory]
        [InlineData(0.0, 0x00, 0x00)]
        [InlineData(21.0, 0x0C, 0x1A)]
        [InlineData(-30.0, 0x8A, 0x24)]
        [InlineData(-671088.64, 0xF8, 0x00)]
        public void Dpt9EncodesAndDecodesKnxFloat(double _Value, byte _High, byte _Low)
        {
            Assert.Equal(new[] { _High, _Low }, DPT9.DoubleToBigEndian(_Value));
            // Decoding is compared to two decimal places, since the steps of the format are 0.01
            // times a power of two.
            Assert.Equal(_Value, DPT9.BigEndianToDouble(new[] { _High, _Low }), 2);
        }

        [Fact]
        public void StringDataTurnsValuesIntoBytesAndBackAndRefusesOutOfRange()
        {
            byte[] data = null;
            Assert.True(ConvertKNXStringData.FromString(ref data, KNX_DPT_Typ.DPT_PERCENTV16, "-2"));
            // DPT_PERCENTV16 is a signed 16-bit value stored low byte first: -2 is 0xFFFE, stored
            // as FE FF.
            Assert.Equal(new byte[] { 0xFE, 0xFF }, data);
            string text;
            Assert.True(ConvertKNXStringData.ToString(out text, data, KNX_DPT_Typ.DPT_PERCENTV16));
            Assert.Equal("-2", text);
            // A scaling value of 128 is refused with false; 700000 is above the largest DPT9 value
            // (2047 × 2^15 × 0.01 = 670760.96), so the encoder throws.
            Assert.False(ConvertKNXStringData.FromString(ref data, KNX_DPT_Typ.DPT_SCALING, "128"));
            Assert.Throws<System.ArgumentOutOfRangeException>(() => DPT9.DoubleToBigEndian(700000));
        }

        [Fact]
        public void SprintfCutsAResultLongerThanItsBuffer()
        {
            string text = null;
            AppCore.StdLibs.stdio.sprintf(ref text, "%f", 1e300);
            // 1e300 printed with %f has more than 300 digits, so the result is cut to 255
            // characters.
            Assert.Equal(255, text.Length);
            AppCore.StdLibs.stdio.sprintf(ref text, "%6.2f", 2.5);
            Assert.Equal("  2.50", text);
        }

        /// <summary>
        /// Subclass only to call GatewayBase's BuildTrigger from the tests; StringMenuTests uses it
        /// to turn a project's KNX e-mail trigger into a GwKNXTrigger.
        /// </summary>
        internal class Compiler : GatewayBase
        {
            public GwKNXTrigger Trigger(GatewayProject _Project, EMailTriggerKonnex _Trigger)
            {
                return BuildTrigger(_Project, _Trigger);
            }
        }
    }
}
