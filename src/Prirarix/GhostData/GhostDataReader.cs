/*
 * Parses a recorded ghost buffer into metadata, a two-point position track and a flat list of
 * typed events. The constructor reads the metadata length and version byte, hands the shared
 * ByteData cursor to metaData.Deserialize, then moves the cursor past the metadata and lets
 * DeserializeEvents pick a per-version loop that walks records until the buffer runs out or a
 * record is cut short. The Read* helpers decode single values or packed event payloads at any
 * offset without moving the cursor. valid becomes 1 only when the constructor reaches its end, so
 * IsValid tells callers whether parsing finished.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Prirarix.GhostData
{
	// テストアプリ用にBufferに取り出す操作にバグがあるため暫定対応コード内包
	public class GhostDataReader
	{
		/// <summary>
		/// Wraps the input array; its CurrentPos is the single cursor that the constructor and both
		/// event loops advance, and ByteDataPos exposes it.
		/// </summary>
		private readonly Network.ByteData byteData;

		/// <summary>
		/// Filled only by the event loops, so it stays null when the constructor returns before
		/// reaching them.
		/// </summary>
		public PackedEvent[] events;
		public int CurrentIndex { get; set; }

		public sbyte ghostDataVersion;
		/// <summary>
		/// 0 until the constructor finishes; each version reader clears it first, and only the
		/// constructor's last step sets 1.
		/// </summary>
		private sbyte valid;

		/// <summary>
		/// Filled by Deserialize; its spot, runLength and runDurationMillis feed index and
		/// positions.
		/// </summary>
		public MetaData metaData;

		/// <summary>
		/// Spot the ghost ran from (metaData.spot).
		/// </summary>
		public int index;

		/// <summary>
		/// Starts as an empty array, so callers see no positions rather than null when parsing
		/// stops early.
		/// </summary>
		public GhostPositionEntry[] positions = new GhostPositionEntry[0];

		/// <summary>
		/// Reads a buffer made by GhostDataRecorder.Serialize: a 4-byte metadata length, the metadata
		/// (its first byte is the ghost data version), then the events.
		/// </summary>
		public GhostDataReader(byte[] data, bool isLocalPlaybackTest = false)
		{
			byteData = new Network.ByteData(data);
			// Needs the 4-byte length plus the version byte before anything is read; on failure
			// the reader stays invalid, events stays null and positions stays empty.
			if(!byteData.OnRead(sizeof(int) + 1))
				return;
			// Example layout: if the first four bytes give 30, the metadata occupies bytes 4 to 33
			// and the events begin at byte 34.
			int metaDataLength = ReadInt32(0);
			byteData.CurrentPos = sizeof(int);
			// The version byte is the first byte of the metadata, so the cursor is left at 4
			// rather than moved past it, and Deserialize receives byteData with CurrentPos still
			// at 4.
			ghostDataVersion = ReadInt8(byteData.CurrentPos);
			// A failed metadata parse returns before index, positions, events and valid are set.
			if(!metaData.Deserialize(byteData, ghostDataVersion))
				return;
			index = metaData.spot;
			// The record's own position events can't be read back (their layout differs), so the run's positions are
			// its start and its end, the distance and time of its metadata.
			positions = new[] { new GhostPositionEntry(), new GhostPositionEntry { pos = Vector3.forward * metaData.runLength, timestampMicros = metaData.runDurationMillis * 1000 } };
			// The cursor is set from the length prefix, not from wherever Deserialize left it, so
			// events start right after the declared metadata whether Deserialize read fewer bytes
			// or more.
			byteData.CurrentPos = sizeof(int) + metaDataLength;
			// Throws ArgumentOutOfRangeException for an unknown version; the constructor then
			// throws as well and valid is never set.
			DeserializeEvents(isLocalPlaybackTest);
			valid = 1;
		}

		/// <summary>
		/// True only for a finished parse over a non-null buffer whose cursor has moved past 0.
		/// </summary>
		public bool IsValid()
		{
			return SelfValid() && ByteDataValid();
		}
		public bool SelfValid()
		{
			return this.valid == 1;
		}
		public bool ByteDataValid()
		{
			return byteData.Buffer != null && ByteDataPos() > 0;
		}
		public int ByteDataPos()
		{
			return byteData.CurrentPos;
		}

		/// <summary>
		/// Versions 1 and 2 share one record loop; version 3 uses a loop that also accepts
		/// TimeStamp records. Any other version logs a warning and throws.
		/// </summary>
		private void DeserializeEvents(bool isLocalPlaybackTest = false)
		{
			switch(ghostDataVersion) // データ構築はなるべく各クラスに寄せる
			{
				case 1:
				case 2:
					ReadGhostDataVersion1And2(isLocalPlaybackTest);
					break;
				case 3:
					ReadGhostDataVersion3(isLocalPlaybackTest);
					break;
				default:
					Debug.LogWarning($"GhostData MetaData error {ghostDataVersion}");
					throw new System.ArgumentOutOfRangeException();
			}
		}

		[System.Obsolete]
		private void ReadGhostDataVersion1And2(bool isLocalPlaybackTest = false)
		{
			// Cleared so the reader counts as invalid until the constructor's final step sets it
			// again.
			valid = 0;
			EventType? lastEventType = null;
			// Buffer.Length is an upper bound on the count, since every added event also moves the
			// cursor forward by at least one byte.
			List<PackedEvent> packedEventList = new List<PackedEvent>(byteData.Buffer.Length);
			var reading = true;
			// Each pass reads one type byte at the cursor; the loop ends when no byte remains or a
			// known record is truncated, keeping the events already collected.
			while(reading && byteData.OnRead(1))
			{
				var eventType = (EventType)byteData.Buffer[byteData.CurrentPos];

				// In this mode bytes are skipped one at a time while the previous event type fails
				// IsLastEventTypeOk; running out of bytes during the skip ends the whole loop.
				if(isLocalPlaybackTest) // 実機webmテスト用の不具合解消コード
				{
					while(lastEventType != null && !IsLastEventTypeOk(lastEventType.Value))
					{
						lastEventType = eventType;
						byteData.CurrentPos += 1;
						if(byteData.OnRead(1) == false)
						{
							reading = false;
							break;
						}
						eventType = (EventType)byteData.Buffer[byteData.CurrentPos];
					}
					if(!reading) break;
				}

				switch(eventType)
				{
					// Each known type checks that its payload size plus sizeof(int) is readable,
					// then advances the cursor by that stride; a Dropping record moves it by 17 +
					// 4 = 21 bytes, a Zipline record by 36 + 4 = 40.
					case EventType.LaneChange:
						if(byteData.OnRead(sizeof(int) + LaneChangeData.Size))
						{
							packedEventList.Add(new PackedEvent { eventType = eventType, timestampMicros = ReadInt32(byteData.CurrentPos) });
							byteData.CurrentPos += LaneChangeData.Size + sizeof(int);
						}
						else reading = false;
						break;
					case EventType.StateEvent_PosZ:
						if(byteData.OnRead(sizeof(int) + StateEvent_PosZ_Data.Size))
						{
							packedEventList.Add(new PackedEvent { eventType = eventType, timestampMicros = ReadInt32(byteData.CurrentPos) });
							byteData.CurrentPos += StateEvent_PosZ_Data.Size + sizeof(int);
						}
						else reading = false;
						break;
					case EventType.StateEvent_PosY:
						if(byteData.OnRead(sizeof(int) + StateEvent_PosY_Data.Size))
						{
							packedEventList.Add(new PackedEvent { eventType = eventType, timestampMicros = ReadInt32(byteData.CurrentPos) });
							byteData.CurrentPos += StateEvent_PosY_Data.Size + sizeof(int);
						}
						else reading = false;
						break;
					case EventType.StateEvent_floatParam2:
						if(byteData.OnRead(sizeof(int) + StateEvent_floatParam2_Data.Size))
						{
							packedEventList.Add(new PackedEvent { eventType = eventType, timestampMicros = ReadInt32(byteData.CurrentPos) });
							byteData.CurrentPos += StateEvent_floatParam2_Data.Size + sizeof(int);
						}
						else reading = false;
						break;
					case EventType.WallRun:
						if(byteData.OnRead(sizeof(int) + WallRunData.Size))
						{
							packedEventList.Add(new PackedEvent { eventType = eventType, timestampMicros = ReadInt32(byteData.CurrentPos) });
							byteData.CurrentPos += WallRunData.Size + sizeof(int);
						}
						else reading = false;
						break;
					case EventType.Dropping:
						if(byteData.OnRead(sizeof(int) + DroppingData.Size))
						{
							packedEventList.Add(new PackedEvent { eventType = eventType, timestampMicros = ReadInt32(byteData.CurrentPos) });
							byteData.CurrentPos += DroppingData.Size + sizeof(int);
						}
						else reading = false;
						break;
					case EventType.Zipline:
						if(byteData.OnRead(sizeof(int) + ZiplineData.Size))
						{
							packedEventList.Add(new PackedEvent { eventType = eventType, timestampMicros = ReadInt32(byteData.CurrentPos) });
							byteData.CurrentPos += ZiplineData.Size + sizeof(int);
						}
						else reading = false;
						break;
					case EventType.Lift:
						if(byteData.OnRead(sizeof(int) + ReviveLiftData.Size))
						{
							packedEventList.Add(new PackedEvent { eventType = eventType, timestampMicros = ReadInt32(byteData.CurrentPos) });
							byteData.CurrentPos += ReviveLiftData.Size + sizeof(int);
						}
						else reading = false;
						break;
					case EventType.Knockout:
						if(byteData.OnRead(sizeof(int) + KnockoutData.Size))
						{
							packedEventList.Add(new PackedEvent { eventType = eventType, timestampMicros = ReadInt32(byteData.CurrentPos) });
							byteData.CurrentPos += KnockoutData.Size + sizeof(int);
						}
						else reading = false;
						break;
					// An unrecognised type byte advances the cursor by one, so the next pass tries
					// the following byte instead of stopping.
					default:
						byteData.CurrentPos += 1;
						break;
				}
				// Remembered for the skip check on the next pass in local playback test mode.
				lastEventType = eventType;
			}
			// Replaces events as a whole; a buffer with no complete records yields an empty array.
			events = packedEventList.ToArray();
		}

		/// <summary>
		/// Same record walk as versions 1 and 2, plus TimeStamp records that take only sizeof(int)
		/// bytes.
		/// </summary>
		private void ReadGhostDataVersion3(bool isLocalPlaybackTest = false)
		{
			valid = 0;
			EventType? lastEventType = null;
			List<PackedEvent> packedEventList = new List<PackedEvent>(byteData.Buffer.Length);
			var reading = true;
			while(reading && byteData.OnRead(1))
			{
				var eventType = (EventType)byteData.Buffer[byteData.CurrentPos];

				if(isLocalPlaybackTest) // 実機webmテスト用の不具合解消コード
				{
					while(lastEventType != null && !IsLastEventTypeOk(lastEventType.Value))
					{
						lastEventType = eventType;
						byteData.CurrentPos += 1;
						if(byteData.OnRead(1) == false)
						{
							reading = false;
							break;
						}
						eventType = (EventType)byteData.Buffer[byteData.CurrentPos];
					}
					if(!reading) break;
				}

				// Reset on every pass; only a TimeStamp record assigns it.
				var timeStamp = 0;
				switch(eventType)
				{
					// A TimeStamp record needs 4 readable bytes, is stored as its own PackedEvent,
					// advances the cursor by 4 and is logged.
					case EventType.TimeStamp:
						if(byteData.OnRead(sizeof(int)))
						{
							timeStamp = ReadInt32(byteData.CurrentPos);
							packedEventList.Add(new PackedEvent { eventType = eventType, timestampMicros = timeStamp });
							byteData.CurrentPos += sizeof(int);
							Debug.Log($"Timestamp {timeStamp}");
						}
						else reading = false;
						break;
					case EventType.LaneChange:
						if(byteData.OnRead(sizeof(int) + LaneChangeData.Size))
						{
							packedEventList.Add(new PackedEvent { eventType = eventType, timestampMicros = ReadInt32(byteData.CurrentPos) });
							byteData.CurrentPos += LaneChangeData.Size + sizeof(int);
						}
						else reading = false;
						break;
					// StateEvent_PosZ and StateEvent_PosY records advance by 5 + 4 = 9 bytes,
					// StateEvent_floatParam2 by 9 + 4 = 13.
					case EventType.StateEvent_PosZ:
						if(byteData.OnRead(sizeof(int) + StateEvent_PosZ_Data.Size))
						{
							packedEventList.Add(new PackedEvent { eventType = eventType, timestampMicros = ReadInt32(byteData.CurrentPos) });
							byteData.CurrentPos += StateEvent_PosZ_Data.Size + sizeof(int);
						}
						else reading = false;
						break;
					case EventType.StateEvent_PosY:
						if(byteData.OnRead(sizeof(int) + StateEvent_PosY_Data.Size))
						{
							packedEventList.Add(new PackedEvent { eventType = eventType, timestampMicros = ReadInt32(byteData.CurrentPos) });
							byteData.CurrentPos += StateEvent_PosY_Data.Size + sizeof(int);
						}
						else reading = false;
						break;
					case EventType.StateEvent_floatParam2:
						if(byteData.OnRead(sizeof(int) + StateEvent_floatParam2_Data.Size))
						{
							packedEventList.Add(new PackedEvent { eventType = eventType, timestampMicros = ReadInt32(byteData.CurrentPos) });
							byteData.CurrentPos += StateEvent_floatParam2_Data.Size + sizeof(int);
						}
						else reading = false;
						break;
					case EventType.WallRun:
						if(byteData.OnRead(sizeof(int) + WallRunData.Size))
						{
							packedEventList.Add(new PackedEvent { eventType = eventType, timestampMicros = ReadInt32(byteData.CurrentPos) });
							byteData.CurrentPos += WallRunData.Size + sizeof(int);
						}
						else reading = false;
						break;
					case EventType.Dropping:
						if(byteData.OnRead(sizeof(int) + DroppingData.Size))
						{
							packedEventList.Add(new PackedEvent { eventType = eventType, timestampMicros = ReadInt32(byteData.CurrentPos) });
							byteData.CurrentPos += DroppingData.Size + sizeof(int);
						}
						else reading = false;
						break;
					case EventType.Zipline:
						if(byteData.OnRead(sizeof(int) + ZiplineData.Size))
						{
							packedEventList.Add(new PackedEvent { eventType = eventType, timestampMicros = ReadInt32(byteData.CurrentPos) });
							byteData.CurrentPos += ZiplineData.Size + sizeof(int);
						}
						else reading = false;
						break;
					case EventType.Lift:
						if(byteData.OnRead(sizeof(int) + ReviveLiftData.Size))
						{
							packedEventList.Add(new PackedEvent { eventType = eventType, timestampMicros = ReadInt32(byteData.CurrentPos) });
							byteData.CurrentPos += ReviveLiftData.Size + sizeof(int);
						}
						else reading = false;
						break;
					case EventType.Knockout:
						if(byteData.OnRead(sizeof(int) + KnockoutData.Size))
						{
							packedEventList.Add(new PackedEvent { eventType = eventType, timestampMicros = ReadInt32(byteData.CurrentPos) });
							byteData.CurrentPos += KnockoutData.Size + sizeof(int);
						}
						else reading = false;
						break;
					// Unknown bytes advance the cursor by one here as well.
					default:
						byteData.CurrentPos += 1;
						break;
				}
				lastEventType = eventType;
			}
			events = packedEventList.ToArray();
		}

		/// <summary>
		/// All these readers decode at an absolute offset and never move the cursor; BitConverter
		/// uses the machine's byte order and throws when the value would run past the end of the
		/// buffer.
		/// </summary>
		public int ReadInt32(int index)
		{
			return System.BitConverter.ToInt32(byteData.Buffer, index);
		}
		public short ReadInt16(int index)
		{
			return System.BitConverter.ToInt16(byteData.Buffer, index);
		}
		/// <summary>
		/// Reinterprets the byte as signed, so 0xFF reads as -1.
		/// </summary>
		public sbyte ReadInt8(int index)
		{
			return (sbyte)byteData.Buffer[index];
		}
		public float ReadFloat(int index)
		{
			return System.BitConverter.ToSingle(byteData.Buffer, index);
		}
		/// <summary>
		/// Reads three consecutive floats, 12 bytes, as x, y and z.
		/// </summary>
		public Vector3 ReadVector3(int index)
		{
			var x = System.BitConverter.ToSingle(byteData.Buffer, index);
			var y = System.BitConverter.ToSingle(byteData.Buffer, index + sizeof(float));
			var z = System.BitConverter.ToSingle(byteData.Buffer, index + sizeof(float) * 2);
			return new Vector3(x, y, z);
		}
		public Vector2 ReadVector2(int index)
		{
			var x = System.BitConverter.ToSingle(byteData.Buffer, index);
			var y = System.BitConverter.ToSingle(byteData.Buffer, index + sizeof(float));
			return new Vector2(x, y);
		}

		/// <summary>
		/// Reads 9 packed bytes: the event byte at index, then two floats at index + 1 and index +
		/// 5.
		/// </summary>
		public LaneChangeData ReadLaneChangeData(int index)
		{
			var _index = index;
			var internalEvent = (sbyte)byteData.Buffer[_index];

			_index += sizeof(sbyte);
			var from = System.BitConverter.ToSingle(byteData.Buffer, _index);

			_index += sizeof(float);
			var to = System.BitConverter.ToSingle(byteData.Buffer, _index);
			return new LaneChangeData(internalEvent, from, to);
		}

		/// <summary>
		/// Reads 25 packed bytes, matching KnockoutData.Size: pos at +0, animationId at +12 and
		/// velocity at +13.
		/// </summary>
		public KnockoutData ReadKnockoutData(int index)
		{
			var _index = index;
			var pos = ReadVector3(_index);
			_index += sizeof(float) * 3;
			var animationId = byteData.Buffer[_index];
			_index += sizeof(byte);
			var velocity = ReadVector3(_index);
			return new KnockoutData(pos, animationId, velocity);
		}

		/// <summary>
		/// Decodes exactly as ReadInt32 does.
		/// </summary>
		public int ReadTimeStamp(int index)
		{
			var _index = index;
			return System.BitConverter.ToInt32(byteData.Buffer, _index);
		}

		/// <summary>
		/// Reads 5 bytes: the event byte, then a float at index + 1.
		/// </summary>
		public StateEvent_PosZ_Data ReadStateEvent_PosZ_Data(int index)
		{
			var _index = index;
			var internalEvent = (sbyte)byteData.Buffer[_index];
			_index += sizeof(sbyte);
			var posZ = System.BitConverter.ToSingle(byteData.Buffer, _index);
			return new StateEvent_PosZ_Data(internalEvent, posZ);
		}

		/// <summary>
		/// Same 5-byte layout as the PosZ reader; the float becomes posY.
		/// </summary>
		public StateEvent_PosY_Data ReadStateEvent_PosY_Data(int index)
		{
			var _index = index;
			var internalEvent = (sbyte)byteData.Buffer[_index];
			_index += sizeof(sbyte);
			var posZ = System.BitConverter.ToSingle(byteData.Buffer, _index);
			return new StateEvent_PosY_Data(internalEvent, posZ);
		}
		/// <summary>
		/// Reads 9 bytes: the event byte, then floats at index + 1 and index + 5.
		/// </summary>
		public StateEvent_floatParam2_Data ReadStateEvent_floatParam2_Data(int index)
		{
			var _index = index;
			var internalEvent = (sbyte)byteData.Buffer[_index];
			_index += sizeof(sbyte);
			var posZ = System.BitConverter.ToSingle(byteData.Buffer, _index);
			_index += sizeof(float);
			var tgtZ = System.BitConverter.ToSingle(byteData.Buffer, _index);
			return new StateEvent_floatParam2_Data(internalEvent, posZ, tgtZ);
		}
		/// <summary>
		/// Reads 13 bytes: the event byte, two floats at +1 and +5 that form the Vector2, and
		/// param1 at +9.
		/// </summary>
		public WallRunData ReadWallRunData(int index)
		{
			var _index = index;
			var internalEvent = (sbyte)byteData.Buffer[_index];
			_index += sizeof(sbyte);
			var x = System.BitConverter.ToSingle(byteData.Buffer, _index);
			_index += sizeof(float);
			var y = System.BitConverter.ToSingle(byteData.Buffer, _index);
			_index += sizeof(float);
			var param1 = System.BitConverter.ToSingle(byteData.Buffer, _index);
			return new WallRunData(internalEvent, new Vector2(x, y), param1);
		}
		/// <summary>
		/// Reads 17 bytes: the event byte, then position floats at +1, +5 and +9, and param1 at
		/// +13.
		/// </summary>
		public DroppingData ReadDroppingData(int index)
		{
			var _index = index;
			var internalEvent = (sbyte)byteData.Buffer[_index];
			_index += sizeof(sbyte);
			var posX = System.BitConverter.ToSingle(byteData.Buffer, _index);
			_index += sizeof(float);
			var posY = System.BitConverter.ToSingle(byteData.Buffer, _index);
			_index += sizeof(float);
			var posZ = System.BitConverter.ToSingle(byteData.Buffer, _index);
			_index += sizeof(float);
			var param1 = System.BitConverter.ToSingle(byteData.Buffer, _index);
			return new DroppingData(internalEvent, new Vector3(posX, posY, posZ), param1);
		}

		/// <summary>
		/// Reads nine floats, 36 bytes, with no leading event byte: pos, then the zipline start,
		/// then its end.
		/// </summary>
		public ZiplineData ReadZiplineData(int index)
		{
			var _index = index;
			var posX = System.BitConverter.ToSingle(byteData.Buffer, _index);
			_index += sizeof(float);
			var posY = System.BitConverter.ToSingle(byteData.Buffer, _index);
			_index += sizeof(float);
			var posZ = System.BitConverter.ToSingle(byteData.Buffer, _index);
			_index += sizeof(float);
			var startPosX = System.BitConverter.ToSingle(byteData.Buffer, _index);
			_index += sizeof(float);
			var startPosY = System.BitConverter.ToSingle(byteData.Buffer, _index);
			_index += sizeof(float);
			var startPosZ = System.BitConverter.ToSingle(byteData.Buffer, _index);
			_index += sizeof(float);
			var endPosX = System.BitConverter.ToSingle(byteData.Buffer, _index);
			_index += sizeof(float);
			var endPosY = System.BitConverter.ToSingle(byteData.Buffer, _index);
			_index += sizeof(float);
			var endPosZ = System.BitConverter.ToSingle(byteData.Buffer, _index);
			return new ZiplineData(new Vector3(posX, posY, posZ), new Vector3(startPosX, startPosY, startPosZ), new Vector3(endPosX, endPosY, endPosZ));
		}

		/// <summary>
		/// Builds a ReviveLiftData from 13 bytes: the event byte and three floats at +1, +5 and +9.
		/// </summary>
		public ReviveLiftData ReadLiftingData(int index)
		{
			var _index = index;
			var internalEvent = (sbyte)byteData.Buffer[_index];
			_index += sizeof(sbyte);
			var posX = System.BitConverter.ToSingle(byteData.Buffer, _index);
			_index += sizeof(float);
			var posY = System.BitConverter.ToSingle(byteData.Buffer, _index);
			_index += sizeof(float);
			var posZ = System.BitConverter.ToSingle(byteData.Buffer, _index);
			return new ReviveLiftData(internalEvent, new Vector3(posX, posY, posZ));
		}

		/// <summary>
		/// Reads only 16 bytes, pos and then angle at +12; the constructor leaves every other
		/// RampData field at its default.
		/// </summary>
		public RampData ReadRampData(int index)
		{
			var _index = index;
			var posX = System.BitConverter.ToSingle(byteData.Buffer, _index);
			_index += sizeof(float);
			var posY = System.BitConverter.ToSingle(byteData.Buffer, _index);
			_index += sizeof(float);
			var posZ = System.BitConverter.ToSingle(byteData.Buffer, _index);
			_index += sizeof(float);
			var angle = System.BitConverter.ToSingle(byteData.Buffer, _index);
			return new RampData(new Vector3(posX, posY, posZ), angle);
		}

		/// <summary>
		/// Returns false only when the Size constant checked for the given type is zero or
		/// negative; types without a case, including TimeStamp, return true.
		/// </summary>
		public static bool IsLastEventTypeOk(EventType eventType)
		{
			var result = true;
			switch(eventType)
			{
				case EventType.LaneChange:
					if(LaneChangeData.Size <= 0) result = false;
					break;
				case EventType.WallRun:
					if(WallRunData.Size <= 0) result = false;
					break;
				case EventType.Dropping:
					if(DroppingData.Size <= 0) result = false;
					break;
				case EventType.StateEvent_PosZ:
					if(StateEvent_PosZ_Data.Size <= 0) result = false;
					break;
				case EventType.StateEvent_PosY:
					if(StateEvent_PosY_Data.Size <= 0) result = false;
					break;
				case EventType.StateEvent_floatParam2:
					if(StateEvent_floatParam2_Data.Size <= 0) result = false;
					break;
				case EventType.Zipline:
				case EventType.Lift:
					if(ZiplineData.Size <= 0) result = false;
					break;
				case EventType.Knockout:
					if(KnockoutData.Size <= 0) result = false;
					break;
			}
			return result;
		}

		// サムネイル取得用
		private static readonly sbyte[] eventDataLengths = new sbyte[]
		{
			1, // LaneChange
			KnockoutData.Size, // KnockoutData
			0,
			LaneChangeData.Size, // LaneChangeData
			0,
			StateEvent_PosZ_Data.Size, // StateEvent_PosZ_Data
			StateEvent_floatParam2_Data.Size, // StateEvent_floatParam2_Data
			WallRunData.Size, // WallRunData
			DroppingData.Size, // DroppingData
			ZiplineData.Size, // ZiplineData
			ReviveLiftData.Size, // ReviveLiftData
			0, // TimeStamp
			-1, // EndOfFile
			StateEvent_PosY_Data.Size, // StateEvent_PosY_Data
		};
		public void UseDummyKnockoutData(byte[] data)
		{}
		/// <summary>
		/// One decoded record; the event loops fill in eventType and timestampMicros.
		/// </summary>
		public struct PackedEvent
		{
			public EventType eventType;
			public int timestampMicros;
			public int offset;
			public System.Action<GhostPlaybackController> eventCallback;
		}
	}
}
