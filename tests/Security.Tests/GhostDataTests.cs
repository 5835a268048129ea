/*
 * Records runs with GhostDataRecorder, then reads the serialized bytes back with GhostDataReader
 * and stores them with the ghost database jobs. RecordRun writes four events after Init and
 * returns the buffer from Serialize. The byte-level test finds the records through the leading
 * 4-byte int, which gives the size of the block before them.
 */
using Prirarix.Database;
using Prirarix.GhostData;
using UnityEngine;
using Xunit;

public class GhostDataTests
{
    static byte[] RecordRun(MetaData metaData)
    {
        var recorder = new GhostDataRecorder();
        recorder.Init();
        // metaData is set after Init and before the events are written.
        recorder.metaData = metaData;
        recorder.MoveLeft(100);
        recorder.LaneChangeEvent(200, 0.9f, 2);
        recorder.Knockout_Pos3_AnimId_Vel3(300, new KnockoutData(new Vector3(1, 2, 3), 4, new Vector3(5, 6, 7)));
        recorder.Finishline(400);
        return recorder.Serialize();
    }

    [Fact]
    public void ReaderReadsTheRecordersBufferWithItsMetaData()
    {
        var metaData = new MetaData(5, 2, 7, 3, Enums.Character.OmNom, 61000, 1200, 900, 99) { runId = 42, trackId = 4, userId = "runner" };
        var reader = new GhostDataReader(RecordRun(metaData));
        Assert.True(reader.IsValid());
        Assert.Equal(GhostDataRecorder.GHOST_DATA_VERSION, reader.ghostDataVersion);
        // The version is copied from the recorder's constant before the ToString comparison, since
        // the reader reports the recorded version.
        metaData.version = GhostDataRecorder.GHOST_DATA_VERSION;
        Assert.Equal(metaData.ToString(), reader.metaData.ToString());
        Assert.Equal(3, reader.index);
    }

    [Fact]
    public void TheRecorderKeepsBothBytesOfItsTwoByteFieldsAndStopsShortOfTheBufferEnd()
    {
        var recorder = new GhostDataRecorder();
        recorder.Init();
        recorder.MoveLeft(300);
        recorder.SyncPosition_Pos3(400, new Vector3(1, 2, 3));
        byte[] raw = recorder.Serialize();
        // events is the offset of the first record: 4 bytes for the leading int plus the block
        // size it gives.
        int events = 4 + System.BitConverter.ToInt32(raw, 0);
        // The time 300 sits 2 bytes into the first record as a 16-bit value; it only reads back as
        // 300 if both bytes are kept.
        Assert.Equal(300, System.BitConverter.ToInt16(raw, events + 2)); // the first record's time
        // The second record starts 7 bytes after the first, and z of 3 stored in hundredths reads
        // 300 at 6 bytes into it.
        Assert.Equal(300, System.BitConverter.ToInt16(raw, events + 7 + 6)); // the second's z in hundredths
        recorder.Init(); // a lane change left of the middle keeps its lane; a climb keeps its own type
        recorder.LaneChangeEvent(0, -1.5f, 2);
        recorder.ClimbStateEvent_PosZ(0, 0, 1f);
        raw = recorder.Serialize();
        events = 4 + System.BitConverter.ToInt32(raw, 0);
        // The lane is held in the top 3 bits of the byte 4 bytes into the record, so a change to
        // -1.5 with lane 2 still reads 2.
        Assert.Equal(2, raw[events + 4] >> 5);
        Assert.Equal((byte)EventType.ClimbStateEvent_PosZ, raw[events + 8]);
        recorder.Init(); // 4677 records of 7 bytes and 2 of 8 leave 13 bytes, short of the 14 a ramp writes
        for (int i = 0; i < 4677; i++)
            recorder.MoveLeft(0);
        recorder.MoveLeft_PosX(0, 1f);
        recorder.MoveLeft_PosX(0, 1f);
        // There is no assert here; the test passes when this ramp call returns without an
        // exception escaping.
        recorder.BeginRamp_RampData(0, new RampData());
    }

    [Fact]
    public void GhostJobsStoreCountListReadAndDeleteARun()
    {
        DatabaseTests.Start("ghosts");
        DatabaseTests.WaitForStore();
        byte[] raw = RecordRun(new MetaData(5, 2, 7, 3, Enums.Character.OmNom, 61000, 1200, 900, 99));
        // The ghost's arena 7, qualifier 2 and spot 3 are the keys for the lookups below, and the
        // list window of 1000 to 1500 takes in its distance of 1200.
        var ghost = new ReadGhostData.GhostData { multiplayerVersion = 5, arenaId = 7, qualifierId = 2, spot = 3, distance = 1200, score = 900, runId = 42, rawData = new HugeByteArray { data = raw } };
        DatabaseTests.Run(new CreateGhostData { ghostData = ghost });
        var count = DatabaseTests.Run(new CountGhostData { raceId = 7, locationId = 2 });
        // Counting by race 7 and location 2 gives one entry, spot 3 with one run, so those keys
        // match the ghost's arenaId and qualifierId.
        Assert.Equal(new[] { new CountGhostData.SpotCount(3, 1) }, count.spots);
        var list = DatabaseTests.Run(new ListGhostData { arenaId = 7, spot = 3, qualifierId = 2, minDistance = 1000, maxDistance = 1500, maxCount = 10 });
        long rowid = Assert.Single(list.results).rowid;
        var read = DatabaseTests.Run(new ReadGhostData { rowid = rowid });
        Assert.Equal((42L, 1200, 900), (read.ghostData.runId, read.ghostData.distance, read.ghostData.score));
        Assert.Equal(raw, read.ghostData.rawData.data);
        DatabaseTests.Run(DeleteGhostData.DeleteOne(rowid));
        // After DeleteOne, counting with the same keys gives no spots at all.
        Assert.Empty(DatabaseTests.Run(new CountGhostData { raceId = 7, locationId = 2 }).spots);
    }
}
