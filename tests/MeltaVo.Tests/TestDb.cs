using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;

namespace MeltaVo.Tests
{
    /// <summary>The test database that .ci/run creates (db/create.sh meltavo_test, or the one MELTAVO_TEST_DB names), and settings for a Tools on it.</summary>
    public static class TestDb
    {
        public static readonly string ConnectionString = "Host=127.0.0.1;Port=5432;Database="
            + (Environment.GetEnvironmentVariable("MELTAVO_TEST_DB") ?? "meltavo_test") + ";Username=meltavo;Password=meltavo";

        /// <summary>Settings as src/App.config names them, with the stand-ins' folders under a fresh temporary folder.</summary>
        public static NameValueCollection Settings(string loginName)
        {
            string sRoot = Path.Combine(Path.GetTempPath(), "meltavo-tests", Path.GetRandomFileName());
            Directory.CreateDirectory(sRoot);
            return new NameValueCollection
            {
                { "ConnectionString", ConnectionString },
                { "LoginName", loginName },
                { "ApplicationName", "MeltaVo" },
                { "LogFile", Path.Combine(sRoot, "error.log") },
                { "MailOutbox", Path.Combine(sRoot, "outbox") },
                { "FileStore", Path.Combine(sRoot, "files") },
            };
        }

        /// <summary>The mails in the outbox of the Tools' settings, one text each.</summary>
        public static string[] Mails(Shared.Tools t)
        {
            string sOutbox = t.Setting("MailOutbox");
            return Directory.Exists(sOutbox) ? Directory.GetFiles(sOutbox).Select(File.ReadAllText).ToArray() : new string[0];
        }

        public static Shared.Tools Tools(string loginName) { return new Shared.Tools(Settings(loginName)); }
    }
}
