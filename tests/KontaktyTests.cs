/*
 * Checks cKontakty on its own: adding, changing the action, deleting, a save and load round trip,
 * and number validation. The assembly attribute makes every test in this assembly run one at a
 * time.
 */
using System.IO;
using Xunit;

// The form and message-box tests share one display, and the form test changes the working
// directory of the whole test process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace domofon2.Tests
    {
    public class KontaktyTests
        {
        [Fact]
        public void AddSetActionAndDelete_SurviveSaveAndLoad()
            {
            cKontakty kontakty = new cKontakty();
            Assert.True(kontakty.Add("+48", 600100200, "open"));
            Assert.True(kontakty.Add("+48", 600100300, "call"));
            // With no action given, the action comes back as an empty string, as checked at the
            // end.
            Assert.True(kontakty.Add("+49", 600100400));
            Assert.True(kontakty.SetAction(1, "sms"));
            // After contact 0 is removed, the others move down: 600100300 becomes index 0 and
            // 600100400 index 1. So index 2 is past the end, and Delete(2) gives false.
            Assert.True(kontakty.Delete(0));
            Assert.False(kontakty.Delete(2));

            string path = Path.GetTempFileName();
            using (StreamWriter file = new StreamWriter(path))
                kontakty.SaveToTextFile(file);
            cKontakty loaded = new cKontakty();
            using (StreamReader file = new StreamReader(path))
                loaded.LoadFromTextFile(file);
            File.Delete(path);

            Assert.Equal(2, loaded.GetNum());
            // The prefix and number are joined with no separator.
            Assert.Equal("+48600100300", loaded.GetNR(0));
            Assert.Equal("sms", loaded.GetAction(0));
            Assert.Equal("+49600100400", loaded.GetNR(1));
            Assert.Equal("", loaded.GetAction(1));
            }

        [Fact]
        public void ValidateNR_RefusesAPrefixWithoutPlusOrOfOtherLengthAndNumbersBelowOne()
            {
            cKontakty kontakty = new cKontakty();
            // Only a prefix of "+" plus exactly two characters, with a number above 0, is
            // accepted; each case below breaks one of these.
            Assert.True(kontakty.validateNR("+48", 600100200));
            Assert.False(kontakty.validateNR("048", 600100200));
            Assert.False(kontakty.validateNR("+4", 600100200));
            Assert.False(kontakty.validateNR("+480", 600100200));
            Assert.False(kontakty.validateNR("", 600100200));
            Assert.False(kontakty.validateNR("+48", 0));
            }
        }
    }
