using System.IO;
using System.Net.Sockets;
using System.Threading;
using PelnoVo.Stubs;
using Xunit;

namespace PelnoVo.Tests
{
    public class DvrTests
    {
        static PelnoVoDVR MakeDvr(DVRi dvri, string template)
        {
            PelnoVoDVR dvr = new PelnoVoDVR(0, 0, 1, 0);
            Assert.True(dvr.SetProperty("encoderCmd", dvri.port.ToString()));
            Assert.True(dvr.SetProperty("fileTemplate", template));
            return dvr;
        }

        [Fact]
        public void RecordsAFileAndReportsItsNameAndTimecode()
        {
            DVRi dvri = new DVRi(0);
            string dir = LogMapTests.TempDir();
            PelnoVoDVR dvr = MakeDvr(dvri, dir + "/cam1");

            Assert.True(dvr.Open());
            Assert.Equal("DVRi Ready", dvr.getErrorMessage());
            Assert.True(dvr.Record());
            // Waits a little over a second so that the recorder can report a recording timecode of
            // at least 1 before the file name and timecode are read.
            Thread.Sleep(1200);
            Assert.Equal("cam1.mp4", dvr.fileName);
            Assert.True(dvr.recTimecode >= 1);
            Assert.True(dvr.Stop());
            dvr.Close();
            Assert.False(dvr.isOpen());
            // /proc/self/fd lists this process's open file descriptors on Linux. The count is
            // taken after the first Close, and three more open/close cycles must leave it
            // unchanged, so each Close has to release everything its Open took.
            int fds = Directory.GetFiles("/proc/self/fd").Length;
            for (int i = 0; i < 3; i++)
            {
                Assert.True(dvr.Open());
                dvr.Close();
            }
            Assert.Equal(fds, Directory.GetFiles("/proc/self/fd").Length);

            Assert.True(File.Exists(Path.Combine(dir, "cam1.mp4")));
            Assert.Equal(new[] { "preview emulate", "set saveRegBackup" }, dvri.received.GetRange(0, 2));
            Assert.StartsWith("set setup store_path=\"" + dir + "\" store_prefix=\"cam1\" store_add_ssno=false", dvri.received[2]);
            Assert.Equal(new[] { "record", "get store_now", "stop", "set loadRegBackup", "preview 0" }, dvri.received.GetRange(4, 5));
        }

        [Fact]
        public void StillWritesItsFileAndNumber()
        {
            DVRi dvri = new DVRi(0);
            string dir = LogMapTests.TempDir();
            PelnoVoDVR dvr = MakeDvr(dvri, dir + "/cam1");
            Assert.True(dvr.Open());

            Assert.True(dvr.Still(dir + "/s1.jpg"));
            Assert.Equal(dir + "/s1.jpg", dvr.stillName);
            Assert.True(File.Exists(dir + "/s1.jpg"));
            Assert.Equal(1, dvr.stillNumber);
            Assert.True(dvr.StillSave(dir + "/kept.jpg"));
            Assert.True(File.Exists(dir + "/kept.jpg"));
            // Only one StillSave is expected to succeed for a still, so the second call fails and
            // leaves a non-zero error code.
            Assert.False(dvr.StillSave(dir + "/again.jpg"));
            Assert.NotEqual(0, dvr.getErrorCode());
        }

        [Fact]
        public void ClipAndBlackBoxStartAndStop()
        {
            DVRi dvri = new DVRi(0);
            string dir = LogMapTests.TempDir();
            PelnoVoDVR dvr = MakeDvr(dvri, dir + "/cam1");
            // ${fileno:z3} with clipNumber 4 is expected to give clip004, and ClipRecord appends
            // .mpg to that name.
            dvr.clipTemplate = dir + "/clip${fileno:z3}";
            dvr.clipNumber = 4;
            Assert.True(dvr.Open());

            Assert.True(dvr.ClipOpen());
            Assert.False(dvr.ClipOpen());
            Assert.Equal("Clip Already Open", dvr.getErrorMessage());
            Assert.True(dvr.ClipRecord());
            Assert.Equal(dir + "/clip004.mpg", dvr.clipName);
            Assert.True(File.Exists(dvr.clipName));
            Assert.True(dvr.isClipRecording());
            Assert.True(dvr.ClipStop());
            Assert.True(dvr.ClipClose());
            Assert.False(dvr.isClipOpen());

            Assert.True(dvr.BlackBoxOpen());
            Assert.True(dvr.BlackBoxRecord());
            Assert.Equal(dir + "/blackbox001.mp4", dvr.blackboxName);
            Assert.False(dvr.BlackBoxRecord());
            Assert.Equal("BlackBox Already Active", dvr.getErrorMessage());
            Assert.True(dvr.BlackBoxStop());
            Assert.True(dvr.BlackBoxClose());

            long now = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            // Setting the black box timecode to 100 is expected to move the private start time to
            // 100 seconds before now. The range of ±2 seconds allows for the clock ticking between
            // reading now and making the assignment.
            dvr.blackboxTimecode = 100;
            Assert.InRange(LogMapTests.Field<long>(dvr, "m_bbStartTime"), now - 102, now - 98);
        }

        [Fact]
        public void NotOpenAndAlreadyRecordingAreRefused()
        {
            DVRi dvri = new DVRi(0);
            PelnoVoDVR dvr = MakeDvr(dvri, LogMapTests.TempDir() + "/cam1");
            Assert.False(dvr.Record());
            Assert.Equal("Not Open", dvr.getErrorMessage());
            Assert.Equal(PelnoVoEncoderErrorCode.E_NOTOPEN, dvr.getErrorCode());
            Assert.False(dvr.Still("/tmp/x.jpg"));
            Assert.False(dvr.ClipOpen());
            Assert.Equal("Not Open", dvr.getErrorMessage());

            Assert.True(dvr.Open());
            Assert.False(dvr.Open());
            Assert.Equal("Encoder Already Open", dvr.getErrorMessage());
            Assert.False(dvr.Stop());
            Assert.Equal("Not Recording", dvr.getErrorMessage());
            Assert.True(dvr.Record());
            Assert.False(dvr.Record());
            Assert.Equal("Record Already Active", dvr.getErrorMessage());
            Assert.Equal(PelnoVoEncoderErrorCode.E_ALREADYRECORDING, dvr.getErrorCode());
            Assert.False(dvr.Pause());
            Assert.Equal(PelnoVoEncoderErrorCode.E_UNSUPPORTED, dvr.getErrorCode());
            dvr.Close();
        }

        [Fact]
        public void LocalPathsAreMappedToTheRecordersBase()
        {
            DVRi dvri = new DVRi(0);
            string local = LogMapTests.TempDir(), remote = LogMapTests.TempDir();
            PelnoVoDVR dvr = MakeDvr(dvri, local + "/sub/cam1");
            Assert.True(dvr.SetProperty("localBasePath", local));
            Assert.True(dvr.SetProperty("remoteBasePath", remote));
            Assert.Equal(remote, dvr.GetProperty("remoteBasePath"));
            Assert.True(dvr.Open());
            // localBasePath is replaced by remoteBasePath, so the template's local/sub folder
            // arrives at the recorder as remote/sub.
            Assert.StartsWith("set setup store_path=\"" + remote + "/sub\"", dvri.received[2]);

            Assert.True(dvr.Still(local + "/sub/s1.jpg"));
            // The still command is the second-to-last received, and it carries the remote path.
            // stillName keeps the local path the caller gave.
            Assert.Equal("still " + remote + "/sub/s1.jpg", dvri.received[dvri.received.Count - 2]);
            Assert.True(File.Exists(remote + "/sub/s1.jpg"));
            Assert.Equal(local + "/sub/s1.jpg", dvr.stillName);
        }

        [Fact]
        public void OpenWithNothingListeningFails()
        {
            // Binds an ephemeral UDP port only to learn a number the OS just handed out, then
            // releases it, so Open should find nothing listening there. This SetProperty overload
            // takes the port as an int, where MakeDvr passes it as a string.
            UdpClient free = new UdpClient(0);
            int port = ((System.Net.IPEndPoint)free.Client.LocalEndPoint).Port;
            free.Close();
            PelnoVoDVR dvr = new PelnoVoDVR(0, 0, 1, 0);
            dvr.SetProperty("encoderCmd", port);

            Assert.False(dvr.Open());
            Assert.Equal("DVRi OffLine", dvr.getErrorMessage());
            Assert.Equal(3, dvr.getErrorCode());
        }
    }
}
