/*
 * Starts the program on a data folder per test and drives the store's job queue from the test
 * thread. Start points SECURITY_DATA at a temporary folder named by process id and test name,
 * resets the host and loads scene 0. WaitForStore then steps frames until Database.instance
 * reports dbReady. Run queues a job and steps frames until its done byte leaves NotDone, so checks
 * read finished results.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Prirarix.Database;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class DatabaseTests
{
    // A start as the start program runs it, on the given data folder (a new one unless again).
    internal static string Start(string name, bool again = false)
    {
        // The process id keeps separate test processes apart. The folder is deleted first unless
        // again is set, which lets a second start reopen the data the first one wrote.
        string dir = Path.Combine(Path.GetTempPath(), "security-tests-" + Environment.ProcessId + "-" + name);
        if (!again && Directory.Exists(dir)) Directory.Delete(dir, true);
        Environment.SetEnvironmentVariable("SECURITY_DATA", dir);
        Host.Reset();
        Scenes.Register();
        SceneManager.LoadScene(0);
        return dir;
    }

    // Frames run at once while the store's jobs run on its worker thread.
    internal static void StepUntil(Func<bool> condition)
    {
        var clock = Stopwatch.StartNew();
        // Each round sleeps 5 ms so the worker thread can make progress, then steps one frame.
        // After 10 seconds the assert fails the test instead of looping forever.
        while (!condition())
        {
            Assert.True(clock.ElapsedMilliseconds < 10000, "timed out");
            Thread.Sleep(5);
            Host.Step(1);
        }
    }

    internal static void WaitForStore() => StepUntil(() => Database.instance != null && Database.instance.dbReady);

    internal static T Run<T>(T job) where T : DatabaseBase.Job
    {
        Database.instance.executeAsync(job);
        // Any done value other than NotDone ends the wait, whether success or a failure code.
        StepUntil(() => job.done != (byte)DatabaseBase.JobDoneBase.NotDone);
        return job;
    }

    [Fact]
    public void StoreCreatesTheSchemaAndASecondStartReadsItBack()
    {
        string dir = Start("store");
        WaitForStore();
        Assert.True(File.Exists(Path.Combine(dir, "bs.db")));
        Assert.True(DatabaseMeta.IsVersionIdentical());
        // group_concat over names sorted with ORDER BY gives one comma-joined string, so the exact
        // table set and its order are checked in one compare.
        var tables = Run(new DatabaseBase.JobReadString { read = true, statement = "SELECT group_concat(name) FROM (SELECT name FROM sqlite_master WHERE type = 'table' ORDER BY name);" });
        Assert.Equal("Accounts,ClientConfig,GhostData,MissionPat,SaveData,UploadToServer,keyValDevice", tables.value);
        Run(Database.instance.createKeyvalue((int)Database.KeyValueDevice.Lang, "de", 0));
        byte[] raw = { 1, 2, 3 };
        // The hash is built from the raw bytes and version 2. The reload below checks that it
        // still matches, and that flipping one bit breaks it.
        Run(new UpdateSaveData { accountId = 7, version = 2, rawData = raw, hash = UpdateSaveData.GenerateHash(raw, 2) });

        // Starting again on the same folder must read back the language value and the save written
        // above.
        Start("store", again: true);
        WaitForStore();
        Assert.True(DatabaseMeta.IsVersionIdentical());
        var lang = Run(new DatabaseBase.JobReadString { read = true, statement = "SELECT value FROM keyValDevice WHERE key = '" + (int)Database.KeyValueDevice.Lang + "';" });
        Assert.Equal("de", lang.value);
        var save = Run(new ReadSaveData { accountId = 7 });
        Assert.True(ReadSaveData.CheckHash(save.version, save.rawData, save.hash));
        save.rawData[0] ^= 1;
        Assert.False(ReadSaveData.CheckHash(save.version, save.rawData, save.hash));
    }

    [Fact]
    public void AFailedJobEndsWithItsErrorAndTheNextJobStillRuns()
    {
        Start("failed");
        WaitForStore();
        // The failing insert is queued without waiting. The test relies on jobs running in queue
        // order, so once the good job after it is done, the bad one has ended with PrepareFailed.
        var bad = Database.instance.executeAsync("INSERT INTO NoSuchTable VALUES (1);");
        var good = Run(new DatabaseBase.JobReadInt { read = true, statement = "SELECT COUNT(*) FROM GhostData;" });
        Assert.Equal((byte)DatabaseBase.JobDoneBase.PrepareFailed, bad.done);
        Assert.Equal((byte)DatabaseBase.JobDoneBase.Done, good.done);
        Assert.Equal(0, good.value);

        // A callback that throws drops the queue while the worker runs a long job; the worker carries on.
        bool thrown = false;
        // The callback sets thrown before throwing, while the slow recursive count keeps the
        // worker busy. A later SELECT 1 must still come back with 1.
        Database.instance.executeAsync(new DatabaseBase.JobReadInt { read = true, statement = "SELECT 1;", onDone = job => { thrown = true; throw new InvalidOperationException(); } });
        var slow = new DatabaseBase.JobReadInt { read = true, statement = "WITH RECURSIVE c(x) AS (SELECT 1 UNION ALL SELECT x + 1 FROM c WHERE x < 3000000) SELECT COUNT(*) FROM c;" };
        Database.instance.executeAsync(slow);
        StepUntil(() => thrown);
        Assert.Equal(1, Run(new DatabaseBase.JobReadInt { read = true, statement = "SELECT 1;" }).value);

        // A bind the store cannot make fails the statement instead of writing NULL.
        var binds = new System.Collections.Generic.List<object> { true };
        // binds holds a single bool for key 99 and is passed by ref; executeNonSelect must return
        // false.
        Assert.False(Database.instance.db.executeNonSelect("INSERT INTO keyValDevice (key, value) VALUES (99, ?);", ref binds));
    }

    [Fact]
    public void AJobArrayReportsItsFirstJobOnceAndTheWorkerKeepsToTheStoresLock()
    {
        Start("arrays");
        WaitForStore();
        var db = Database.instance;
        // A TEMP table exists only on the connection that made it, so the later inserts into t
        // must go through the same store connection.
        Run(new DatabaseBase.JobWriteDummy { statement = "CREATE TEMP TABLE t (x);" });
        // A first job that fails, and one that succeeds with rowid 0 as the last insert.
        foreach (string first in new[] { "INSERT INTO NoSuchTable VALUES (1);", "INSERT INTO t (rowid, x) VALUES (0, 1);" })
        {
            int reports = 0;
            // Each array holds the reporting job and a plain SELECT after it. After the first
            // report the test waits 50 ms and two more frames, then expects exactly one callback,
            // for both the failing and the succeeding first job.
            db.executeAsync(new DatabaseBase.Job[] { new DatabaseBase.JobWriteDummy { statement = first, onDone = job => reports++ }, new DatabaseBase.JobWriteDummy { statement = "SELECT 1;" } });
            StepUntil(() => reports > 0);
            Thread.Sleep(50);
            Host.Step(2);
            Assert.Equal(1, reports);
        }

        // A queued job waits while the main thread holds the store's lock.
        DatabaseBase.Job waiting;
        // While the test thread holds myLock for 200 ms, the queued insert must stay NotDone. Once
        // the lock is released, it must reach Done.
        lock (db.db.myLock)
        {
            waiting = db.executeAsync("INSERT INTO t VALUES (2);");
            Thread.Sleep(200);
            Assert.Equal((byte)DatabaseBase.JobDoneBase.NotDone, waiting.done);
        }
        StepUntil(() => waiting.done == (byte)DatabaseBase.JobDoneBase.Done);
    }

    [Fact]
    public void QuitEndsWhenJobsAreQueuedAfterTheWorkerStopped()
    {
        Start("quit");
        WaitForStore();
        var db = Database.instance;
        // With external quit control set, the test expects OnApplicationQuit to have run the
        // queued insert by the time it returns.
        db.applicationQuitExternalControl = true;
        var saved = db.executeAsync("INSERT INTO keyValDevice (key, value) VALUES (98, 'x');");
        db.OnApplicationQuit();
        Assert.Equal((byte)DatabaseBase.JobDoneBase.Done, saved.done);
        Thread.Sleep(200);
        db.executeAsync("SELECT 1;");
        // A job is queued after the pause that follows quitting. OnApplicationQuitExternal runs on
        // a background thread with a 5 second Join, so a hang fails the assert instead of blocking
        // the test run.
        var quit = new Thread(db.OnApplicationQuitExternal) { IsBackground = true };
        quit.Start();
        Assert.True(quit.Join(5000));
    }
}
