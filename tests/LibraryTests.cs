/*
 * Unit tests for the shared library: AobFrame building and parsing, FrameWriter and FrameReader
 * encoding, ConvertTool's fallback to zero, FloatingTool's bit conversions and the code view's
 * line limit. Each test checks concrete bytes or values; the code view test runs on the UI thread
 * through OnUi.
 */
using System;
using System.Text;
using System.Windows.Forms;
using AOB_Library;
using DialogCommon;
using NetTools;
using Xunit;
using static AOB_Tests.TestTools;

namespace AOB_Tests
{
    public class LibraryTests
    {
        [Fact]
        public void FrameCarriesStationCommandAndDataWithItsChecksum()
        {
            // Station 0x1F appears as the two characters 1F, and the data bytes as the hex text
            // 05AB.
            byte[] frame = AobFrame.Build(0x1F, "RT", new byte[] { 0x05, 0xAB });
            Assert.Equal(Frame("1FRT05AB"), frame);

            int station;
            string command;
            byte[] data;
            Assert.True(AobFrame.Parse(frame, out station, out command, out data));
            Assert.Equal(0x1F, station);
            Assert.Equal("RT", command);
            Assert.Equal(new byte[] { 0x05, 0xAB }, data);
        }

        [Fact]
        public void ParseRefusesAWrongFrame()
        {
            int station;
            string command;
            byte[] data;
            byte[] wrongSum = Frame("00SV");
            // Flipping a bit in the second checksum digit breaks the sum but keeps ETX.
            wrongSum[wrongSum.Length - 2] ^= 1;
            byte[] noEtx = Frame("00SV");
            // 0x30 where ETX belongs leaves the frame unterminated.
            noEtx[noEtx.Length - 1] = 0x30;

            // Also refused: an odd data digit, non-hex digits, lower-case hex, and STX then ETX
            // with nothing between.
            foreach (byte[] frame in new[] { wrongSum, noEtx, Frame("00SV0"), Frame("00SVZZ"), Frame("00SVab"), Encoding.ASCII.GetBytes("\x02\x03") })
                Assert.False(AobFrame.Parse(frame, out station, out command, out data));
        }

        [Fact]
        public void FrameDataIsBigEndianWithUtf8Texts()
        {
            FrameWriter writer = new FrameWriter();
            writer.Add(0x0102, 2);
            writer.AddString("가A");
            byte[] data = writer.ToArray();
            // Two big-endian bytes, then a two-byte length of 4 and the UTF-8 bytes: three for 가,
            // one for A.
            Assert.Equal(new byte[] { 0x01, 0x02, 0x00, 0x04, 0xEA, 0xB0, 0x80, 0x41 }, data);

            FrameReader reader = new FrameReader(data);
            Assert.Equal(0x0102UL, reader.Read(2));
            Assert.Equal("가A", reader.ReadString());
            Assert.Throws<IndexOutOfRangeException>(() => reader.Read(1));
            // A length of 5 with one byte behind it throws instead of giving a short string.
            Assert.Throws<IndexOutOfRangeException>(() => new FrameReader(new byte[] { 0x00, 0x05, 0x41 }).ReadString());
        }

        [Fact]
        public void ConvertToolGivesZeroForTextThatIsNoNumber()
        {
            Assert.Equal(65535, ConvertTool.ToUInt16("65535"));
            Assert.Equal(0, ConvertTool.ToUInt16("ABC가나다5"));
            Assert.Equal(0u, ConvertTool.ToUInt32(null));
            Assert.Equal(0UL, ConvertTool.ToUInt64("-1"));
            Assert.Equal(0f, ConvertTool.ToSingle(""));
            Assert.Equal(0.0, ConvertTool.ToDouble("1.2.3"));
        }

        [Fact]
        public void FloatingToolMovesTheRawIeeeBits()
        {
            Assert.Equal(0x3F800000u, FloatingTool.FloatToUint(1.0f));
            Assert.Equal(0x3FF0000000000000UL, FloatingTool.DoubleToUlong(1.0));
            Assert.Equal(517.12f, FloatingTool.UintToFloat(0x440147AE));
            Assert.Equal(-2.5, FloatingTool.UlongToDouble(0xC004000000000000UL));
        }

        [Fact]
        public void CodeViewKeepsTheNewestLinesOnTop()
        {
            OnUi(() =>
            {
                using (FormCodeView view = new FormCodeView())
                {
                    view.Show();
                    for (int i = 0; i < 150; i++)
                    {
                        FormCodeView.DisplaySendNextLine();
                        FormCodeView.DisplaySendCode(new byte[] { (byte)i, 0x03 }, 1);
                    }
                    ListBox send = Find<ListBox>(view, "listBoxSend");
                    Assert.Equal(101, send.Items.Count);
                    Assert.Equal("95 ", send.Items[0]);
                }
            });
        }
    }
}
