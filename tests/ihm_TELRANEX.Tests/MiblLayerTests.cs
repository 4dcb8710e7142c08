/*
 * Checks the MIBL register layer built the way the window builds it: the TELRANEX driver, a send
 * delegate that records every frame, and a result delegate that answers from a table keyed by the
 * last frame sent. The tests inspect the read and write frames, load replies, scan groups and read
 * the decoded fields, and show that IsMe decides whether commands can be built. A second class
 * checks how miResData parses hex text, accesses its fields and formats its values.
 */
using System.Collections.Generic;
using DaldeTia;
using Xunit;

namespace ihm_TELRANEX.Tests
{
    /// <summary>
    /// The register model as Ihm505 builds it: TELRANEX, with delegates for debug, send and result.
    /// </summary>
    public class MiblLayerTests
    {
        /// <summary>
        /// Sent keeps every frame in order. LastSent keeps the latest one, which Result uses as the
        /// lookup key.
        /// </summary>
        readonly List<string> Sent = new List<string>();
        readonly Dictionary<string, string> Replies = new Dictionary<string, string>();
        string LastSent = string.Empty;

        MIBL Build()
        {
            return new MIBL(MIBL.DriverListe.TELRANEX,
                            new MIBL.PtrDebug(_ => { }),
                            new MIBL.PtrDialSend(c => { Sent.Add(c); LastSent = c; return false; }),
                            new MIBL.PtrResult(Result));
        }

        /// <summary>
        /// A frame with no entry in Replies gives an empty string and true, meaning a failed
        /// exchange, so reads of registers without a reply fail.
        /// </summary>
        bool Result(ref string _retour)
        {
            // Same sense as MiComm_2019.GetResult: false when the exchange succeeded.
            if (!Replies.TryGetValue(LastSent, out _retour)) { _retour = string.Empty; return true; }
            return false;
        }

        [Fact]
        public void Read_and_write_frames()
        {
            var mibl = Build();
            // A read frame is R followed by the register number in two hex digits.
            Assert.True(mibl.IsMe(0x00F50001));
            Assert.Equal("R00", mibl.GetCmde(MIBL._L.REV));
            Assert.Equal("R21", mibl.GetCmde(MIBL._L.MODE));

            // The STA group starts with MODE, so the first frame the scan sends is R21.
            mibl.Scan(MIBL.GroupeList.STA);
            Assert.Equal("R21", Sent[0]);

            // A write frame is W, then the register, then the value in eight hex digits.
            mibl.Write(MIBL._L.MODE, new miResData(0x10008001));
            Assert.Equal("W2110008001", LastSent);
        }

        [Fact]
        public void Fields_decoded_from_a_stored_word()
        {
            var mibl = Build();
            mibl.IsMe(0x00F50001);
            Replies["R21"] = "10008001";
            Replies["R28"] = "09600123";
            Replies["R01"] = "39323435";
            Replies["R03"] = "00003039";
            // All three groups are scanned so that every register with a reply is read before any
            // field is taken from the stored words.
            mibl.Scan(MIBL.GroupeList.STA);
            mibl.Scan(MIBL.GroupeList.CTE);
            mibl.Scan(MIBL.GroupeList.CFG);

            Assert.Equal(1, mibl[MIBL._L.DIGITAL_INPUT]);   // bit 28
            Assert.Equal(1, mibl[MIBL._L.SIGNED_nABS]);     // bit 15
            Assert.Equal(0x01, mibl[MIBL._L.ANA_OFFSET]);   // byte 0
            Assert.Equal(0x0960, mibl[MIBL._L.U_MAX]);      // high half
            Assert.Equal(0x0123, mibl[MIBL._L.U_DATA]);     // low half
            Assert.Equal("9245", mibl[MIBL._L.PRODUCT, false]);
            // The serial 0x3039 from R03 is 12345, shown zero-padded to eight digits.
            Assert.Equal(" MIBL5010 driver brushless   sn 00012345", mibl.GetText(MIBL._L.SHORT_IDENTIFICATION));
        }

        [Fact]
        public void IsMe_needs_F5_in_the_high_half()
        {
            var mibl = Build();
            // A high half of 00F4 is refused, and GetCmde then gives RERREUR for a read. Accepting
            // 00F5 again makes the layer usable.
            Assert.False(mibl.IsMe(0x00F40001));
            Assert.Equal("RERREUR", mibl.GetCmde(MIBL._L.PRODUCT));   // a read the board refuses
            Assert.True(mibl.IsMe(0x00F50002));
        }
    }

    public class MiResDataTests
    {
        [Fact]
        public void Hex_text_and_field_formats()
        {
            var d = new miResData();
            Assert.True(d.Set("1A2B3C4D"));
            // W1 is the high 16 bits and O1 is byte 1. Q6 is the seventh nibble from the low end,
            // 0xA. B00 is bit 0, and 0x4D is odd, so it reads 1.
            Assert.Equal(0x1A2B3C4Du, d.Value);
            Assert.Equal(0x1A2B, d.W1);
            Assert.Equal(0x3C, d["O1"]);
            Assert.Equal(0xA, d["Q6"]);
            Assert.Equal(1, d["B00"]);
            Assert.Equal("1A2B3C4D", d["ASCII", false]);

            // dYMD gives the day, month and year from bytes 0 to 2: 0x05, 0x0C = 12 and 0x18 = 24,
            // which becomes 2024. XYZr prints the four bytes from high to low as two-digit
            // decimals.
            Assert.Equal("9245", new miResData(0x39323435)._4Char);
            Assert.Equal("05/12/2024", new miResData(0x00180C05).dYMD);
            Assert.Equal("v03.30.20.00", new miResData(0x031E1400).XYZr);

            // Writing O1 changes only byte 1, from 0x3C to 0x99.
            d["O1"] = 0x99;
            Assert.Equal(0x1A2B994Du, d.Value);
            Assert.Throws<System.ArgumentException>(() => d["Q9"]);   // no such field
        }

        [Fact]
        public void Text_that_is_not_hex_is_refused()
        {
            var d = new miResData(0x1234);
            // A failed Set also drops the earlier 0x1234: the word becomes invalid and reads 0.
            Assert.False(d.Set("12G4"));
            Assert.False(d.IsValide);
            Assert.Equal(0u, d.Value);
        }
    }
}
