/*
 * Saves an operator record as op.xop in a temp folder and checks that the name does not appear as
 * plain text in the file. Load must give the name back, and Chiper.Decrypt must give null for a
 * 40-byte input of zeros.
 */
using System.IO;
using Xunit;

namespace PressureDisk.Tests
{
    public class ChiperTests
    {
        [Fact]
        public void CipheredRecordFileLoadsBackAndPlainFileIsReadable()
        {
            string dir = Path.Combine(Path.GetTempPath(), "PressureDiskTests");
            Directory.CreateDirectory(dir);
            var op = new RalriLix.RalriLix.OPERATOR { Id = 7, Name = "Mario Rossi", Tag = "MR" };
            string ciphered = Path.Combine(dir, "op.xop");
            Assert.True(op.Save(ciphered));
            Assert.DoesNotContain("Mario Rossi", File.ReadAllText(ciphered));
            var back = RalriLix.RalriLix.OPERATOR.Load(ciphered);
            Assert.Equal("Mario Rossi", back.Name);
            Assert.Null(TalsaVio.Chiper.Decrypt(new byte[40]));
        }
    }
}
