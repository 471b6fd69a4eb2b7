/*
 * Tests for the qsrTools string and file helpers, the template expander, the packet queues, the
 * object stack, the watchdog timer and Epoch conversion. Each test calls the code directly and
 * checks exact results, including edge cases such as malformed timecodes, trailing separators,
 * null paths and full queues.
 */
using System;
using System.IO;
using System.Threading;
using Xunit;

namespace PelnoVo.Tests
{
    public class ToolsTests
    {
        [Fact]
        public void TimecodesFormatAndParse()
        {
            // The timecode 3725.5 seconds is 1 h 2 min 5 s plus half a second. At 25 frames per
            // second that half second is 12.5 frames, which shows as 12. Parsing back gives 12/25
            // = 0.48 s, so the result is 3725.48 and not 3725.5.
            Assert.Equal("01:02:05:12", qsrTools.tc2string(3725.5));
            Assert.Equal(3725.48, qsrTools.string2tc("01:02:05:12"), 6);
            // The strict parser returns 0 for a two-field string, while tryString2tc accepts
            // shorter forms.
            Assert.Equal(0, qsrTools.string2tc("02:05"));
            // "xx" counts as zero, so only the 2 minutes remain, which is 120 seconds. "1:05.5"
            // becomes 60 + 5.5 = 65.5. A single number as large as 20000 and a string with five
            // fields both give 0.
            Assert.Equal(120, qsrTools.tryString2tc("2:xx"));
            Assert.Equal(65.5, qsrTools.tryString2tc("1:05.5"));
            Assert.Equal(0, qsrTools.tryString2tc("20000"));
            Assert.Equal(0, qsrTools.tryString2tc("1:2:3:4:5"));
        }

        [Fact]
        public void ArgumentsAndAttributesOnQuotedInput()
        {
            string line = "\"my clip.mp4\" next";
            Assert.Equal("my clip.mp4", qsrTools.f_getarg1(ref line));
            // The ref overload takes the quoted first argument out of the line and leaves the rest
            // with its leading space still in place.
            Assert.Equal(" next", line);
            Assert.Equal("play", qsrTools.f_getarg1("play \"my clip.mp4\""));

            string attribute = "", value = "";
            // A quoted value keeps its inner space, and the return value is whatever follows the
            // attribute=value pair.
            Assert.Equal("x", qsrTools.f_pop_atrval("title=\"a b\" x", ref attribute, ref value));
            Assert.Equal("title", attribute);
            Assert.Equal("a b", value);
            Assert.Equal("loop=1", qsrTools.f_pop_atrval("speed=2 loop=1", ref attribute, ref value));
            Assert.Equal("2", value);
            // With only a trailing space after the pair, nothing is left to return, but the value
            // is still read.
            Assert.Equal("", qsrTools.f_pop_atrval("speed=2 ", ref attribute, ref value));
            Assert.Equal("2", value);
            // With an empty value the attribute name is still set and the value is cleared.
            Assert.Equal("", qsrTools.f_pop_atrval("speed=", ref attribute, ref value));
            Assert.Equal("speed", attribute);
            Assert.Equal("", value);
        }

        [Fact]
        public void PathNames()
        {
            // Backslashes and forward slashes both count as separators, and a null path gives an
            // empty string rather than an exception.
            Assert.Equal("c.mp4", qsrTools.basename("a\\b/c.mp4"));
            Assert.Equal("", qsrTools.basename(null));
            Assert.Equal("", qsrTools.dirname(""));
            Assert.Equal("/a/b", qsrTools.dirname("/a/b/c.mp4"));
        }

        [Fact]
        public void DirectoryCopyCopiesTreeAndRefusesMissingSource()
        {
            string src = LogMapTests.TempDir();
            Directory.CreateDirectory(Path.Combine(src, "sub"));
            File.WriteAllText(Path.Combine(src, "sub", "a.txt"), "a");
            string dest = Path.Combine(LogMapTests.TempDir(), "copy");

            // Passing true copies subdirectories too, which the nested sub/a.txt check confirms.
            Assert.True(qsrTools.DirectoryCopy(src, dest, true));
            Assert.Equal("a", File.ReadAllText(Path.Combine(dest, "sub", "a.txt")));
            Assert.False(qsrTools.DirectoryCopy(Path.Combine(src, "missing"), dest, true));
        }

        [Fact]
        public void TemplatesExpandFormattedFields()
        {
            zenmerexPropertyBag bag = new zenmerexPropertyBag();
            bag.add("fileno", "7");
            // The z3 format pads 7 to 007. "$x" has no braces and is kept as written, and the
            // unknown key ${none} expands to nothing. A trailing "$" is also kept as written.
            Assert.Equal("cam007-$x.avi", qsrTools.parseTemplate("cam${fileno:z3}-$x${none}.avi", bag));
            Assert.Equal("cost$", qsrTools.parseTemplate("cost$", bag));

            long time = new DateTime(2019, 3, 5, 9, 7, 3, DateTimeKind.Local).ToFileTime();
            // The fileno argument 12 is padded by z4 to 0012, and the extension "mp4" is appended
            // after a dot. ${hr} gives the hour without padding.
            Assert.Equal("05-03-2019_09-07-03_9_0012.mp4", mnetTemplateEval.template_evalWt(ref bag,
                "${date}_${time}_${hr}_${fileno:z4}", "mp4", 12, 0, 0, time));
        }

        [Fact]
        public void FifoQueueHoldsItsLimitAndSignals()
        {
            MnetFifoQueue queue = new MnetFifoQueue(2);
            Assert.True(queue.Add("a"));
            Assert.True(queue.Add("b"));
            // The queue was built with a limit of 2, so a third item is refused.
            Assert.False(queue.Add("c"));
            Assert.True(queue.Subscribe().WaitOne(0));
            Assert.Equal("a", queue.Get());
            Assert.Equal("b", queue.Get());
            // The signal stays set while items are waiting and clears once the queue is empty.
            // After that, Get returns null.
            Assert.False(queue.Subscribe().WaitOne(0));
            Assert.Null(queue.Get());
        }

        [Fact]
        public void AudioQueueHoldsItsLimitAndSignalsAfterDelay()
        {
            MnetAudioQueue queue = new MnetAudioQueue(4);
            queue.SetDelay(3000);
            for (int i = 0; i < 2; i++)
                Assert.True(queue.Add(new MnetPacket(0, 0, 0, new byte[1000]), 1000));
            // The signal waits until the buffered bytes reach the 3000 set by SetDelay. Two
            // 1000-byte packets are not enough, so Get also returns null.
            Assert.False(queue.Subscribe().WaitOne(0));
            Assert.Null(queue.Get());
            Assert.True(queue.Add(new MnetPacket(0, 0, 0, new byte[1000]), 1000));
            Assert.True(queue.Subscribe().WaitOne(0));
            Assert.True(queue.Add(new MnetPacket(0, 0, 0, new byte[1000]), 1000));
            // The limit of 4 packets is reached, so the fifth Add fails.
            Assert.False(queue.Add(new MnetPacket(0, 0, 0, new byte[1000]), 1000));
            Assert.NotNull(queue.Get());
            Assert.Equal(3000, queue.Size);
            Assert.NotNull(queue.Get());
            // One more Get drops the total to 2000 bytes, which is below the delay, so the signal
            // clears.
            Assert.False(queue.Subscribe().WaitOne(0));
        }

        [Fact]
        public void StackPopsNewestFirstThenMakesNew()
        {
            MnetExampleStack stack = new MnetExampleStack();
            MnetTestObject a = new MnetTestObject(), b = new MnetTestObject();
            stack.Push(a);
            stack.Push(b);
            Assert.Same(b, stack.Pop());
            Assert.Same(a, stack.Pop());
            // Once the stack is empty, Pop creates a new object instead of returning null.
            Assert.IsType<MnetTestObject>(stack.Pop());
        }

        [Fact]
        public void WatchDogFiresItsCallbackOnce()
        {
            int fired = 0;
            WatchDog dog = new WatchDog("timeout", 50, () => Interlocked.Increment(ref fired));
            for (int i = 0; i < 100 && fired == 0; i++)
                Thread.Sleep(50);
            // The extra wait gives the timer time to fire again if it were still running, so the
            // count of 1 shows that the callback runs only once.
            Thread.Sleep(300);
            Assert.Equal(1, fired);
            Assert.False(dog.Enabled);
        }

        [Fact]
        public void EpochRoundTrips()
        {
            Assert.Equal(1552384800, Epoch.Epoch.ToUnix(Epoch.Epoch.FromUnix(1552384800)));
            Assert.Equal(new DateTime(2019, 3, 12, 10, 0, 0), Epoch.Epoch.FromUnix(1552384800));
            // 3600 seconds is 01:00 UTC, and a 120-minute offset moves it to 03:00 local time,
            // which is why Hour is 3.
            DateTimeOffset shifted = Epoch.Epoch.FromUnix(3600, 120);
            Assert.Equal(3, shifted.Hour);
            Assert.Equal(TimeSpan.FromMinutes(120), shifted.Offset);
        }
    }
}
