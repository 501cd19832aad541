/*
 * Checks rules that need no window or unit: the model from a config string, the GSM alphabet and
 * part length, refusal of oversize texts, bootloader version parsing and hex checksum checking.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace Falcon_Profiler.Tests
{
    public class RulesTests
    {
        /// <summary>
        /// The cases cover both config layouts, spacing and key case, and strings for which no
        /// model is expected.
        /// </summary>
        [Theory]
        [InlineData("1,1D,x", IsatDock_Model_Types.Marine)]
        [InlineData("2, mdl=1a ,SER=7", IsatDock_Model_Types.Lite)]
        [InlineData("2,MDL=1D", IsatDock_Model_Types.None)]
        [InlineData("1,FFFF,x", IsatDock_Model_Types.None)]
        [InlineData("2,SER=7,KEY=1", IsatDock_Model_Types.None)]
        public void ModelIsReadFromEitherConfigVersion(string config, IsatDock_Model_Types model)
        {
            Assert.Equal(model, commonFunctions.getModelFromBootString(config));
        }

        [Fact]
        public void GsmAlphabetDecidesShortOrLongMessageAndPartsEndOnWholeCharacters()
        {
            // {, ~ and € are in the GSM extension table and Ä, Ö, Ü in the basic one. Cyrillic
            // letters and ✓ are in neither.
            Assert.True(myPDU.isValid7bitMessage("Hi {all} ~ 5€ @ ÄÖÜ"));
            Assert.False(myPDU.isValid7bitMessage("Привет"));
            Assert.False(myPDU.isValid7bitMessage("ok ✓"));
            byte[] cyrillic = Encoding.UTF8.GetBytes(new string('ж', 70));
            // The same 70 characters give 132 as Cyrillic but 70 as GSM text, so the two alphabets
            // are counted apart.
            Assert.Equal(132, myPDU.getPudLength(cyrillic));
            byte[] gsm = Encoding.UTF8.GetBytes(new string('a', 70));
            Assert.Equal(70, myPDU.getPudLength(gsm));
        }

        [Fact]
        public void EncoderRefusesATextThatDoesNotFitOneMessage()
        {
            // 161 GSM characters exceed the 160 of one message. 36 emoji are 72 UTF-16 units,
            // above the 70 of one UCS-2 message.
            Assert.False(new myPDU().encodeSMS("441234567", Encoding.UTF8.GetBytes(new string('a', 161)), 1, 1));
            Assert.False(new myPDU().encodeSMS("441234567", Encoding.UTF8.GetBytes(string.Concat(Enumerable.Repeat("😀", 36))), 1, 1));
        }

        [Fact]
        public void BootloaderVersionIsTheNumberInTheReply()
        {
            communicator c = new communicator();
            Assert.Equal(2.6, c.getBootVersionNum("BEAM Inmarsat High Memory FWU version 2.6"));
            Assert.Equal(-1.0, c.getBootVersionNum("FWUP UNKNOWN COMMAND"));
        }

        [Fact]
        public void HexFileWithABadChecksumIsRefused()
        {
            string path = HexImage.Write("checksum.hex", 0x10000, 0x20, 0);
            string[] lines = File.ReadAllLines(path);
            // lines[0] is the extended-address record, so this overwrites the checksum digits of
            // the first data record.
            lines[1] = lines[1].Substring(0, lines[1].Length - 2) + "00";
            File.WriteAllLines(path, lines);
            byte[] flash = new byte[0x80000];
            long low = 0;
            int high = 0;
            string error = "";
            List<short> ids = new List<short>();
            Assert.False(new communicator().readHexfile(path, ref flash, ref low, ref high, ref error, ref ids));
            Assert.Contains("Checksum", error);
        }
    }
}
