/*
 * Records a run as a compact byte log in a fixed 32 KB buffer and packs it with the run's metadata
 * for sending. Each event method first calls WriteEventAndTimestamp, which writes the event type
 * and a 2-byte timestamp at currentIndex and refuses when space is short. Only on success does the
 * method write its scaled payload at currentIndex + 4 and advance currentIndex. Positions are
 * stored as whole tenths or hundredths in 1- or 2-byte slots. Init starts a new recording, and
 * Serialize puts the length-prefixed serialized MetaData in front of the recorded bytes.
 */
using System;
using Network;
using Server.Shared;
using UnityEngine;
using Logger = Server.Shared.Logger;

namespace Prirarix.GhostData
{
	[Serializable]
	public class GhostDataRecorder
	{
		/// <summary>
		/// Reads the byte at the current write position as a signed value; this is the slot where
		/// the next record's type byte will go.
		/// </summary>
		public int EventCount
		{
			get
			{
				return (int)((sbyte)this.byteData.Get(this.currentIndex, 1));
			}
		}

		/// <summary>
		/// Writes the record header: the type at offset 0 and the timestamp at offset 2, leaving
		/// offset 1 untouched. It returns false without writing when the buffer is nearly full;
		/// callers then write no payload and do not advance, so the event is dropped.
		/// </summary>
		private bool WriteEventAndTimestamp(EventType eventType, int timestamp)
		{
			// A record left by a JUMP gets a flag in the top bit of the byte two before
			// currentIndex. The bit is set when this event is anything but JUMP, ROLL or FREEFALL,
			// and cleared when it is one of those. For a JUMP at index 0 the next index is 7, so
			// byte 5 carries the flag.
			EventType eventType2 = this.lastEvent;
			if (eventType2 == EventType.JUMP && eventType != EventType.JUMP && eventType != EventType.ROLL && eventType != EventType.FREEFALL)
			{
				this.byteData.Put(this.currentIndex - 2, unchecked((byte)((int)(((sbyte)this.byteData.Get(this.currentIndex - 2, 1) | sbyte.MinValue)))), 1);
			}
			else if (eventType2 == EventType.JUMP)
			{
				this.byteData.Put(this.currentIndex - 2, unchecked((byte)((int)(((sbyte)this.byteData.Get(this.currentIndex - 2, 1) & sbyte.MaxValue)))), 1);
			}
			// lastEvent and the flag bit change even when the storage check below fails and
			// nothing else is written.
			this.lastEvent = eventType;
			// Room is checked for the longest record, a 10-byte payload, whatever this event writes.
			if (this.currentIndex + 4 + 10 + 4 >= this.byteData.Length)
			{
				Logger.Error(string.Format("GhostDataRecorder: Out of storage! eventType={0} index={1} length={2}", eventType, this.currentIndex, this.byteData.Length), 395);
				return false;
			}
			this.byteData.Put(this.currentIndex, (byte)eventType, 1);
			// The timestamp is stored relative to firstEventTimestamp, which Init sets to 0.
			this.byteData.Put(this.currentIndex + 2, timestamp - this.firstEventTimestamp, 2);
			return true;
		}

		public void MoveLeft(int timestamp)
		{
			if (this.WriteEventAndTimestamp(EventType.MOVELEFT, timestamp))
			{
				// Every record advances by its payload length + 7: the 4-byte header plus 3 more
				// bytes. A record without a payload moves from 0 to 7, and a 1-byte payload moves
				// from 0 to 8.
				int num = this.currentIndex + 4 + 4 - 1;
				this.currentIndex = num;
			}
		}

		public void MoveLeft_PosX(int timestamp, float posX)
		{
			if (this.WriteEventAndTimestamp(EventType.MOVELEFT_POSX, timestamp))
			{
				// Position in whole tenths, wrapped into one byte: 2.37 becomes 23, and -1.5
				// becomes -15, which is stored as 241.
				this.byteData.Put(this.currentIndex + 4, unchecked((byte)((int)(posX * 10f))), 1);
				int num = this.currentIndex + 4 + 1 + 4 - 1;
				this.currentIndex = num;
			}
		}

		public void MoveRight(int timestamp)
		{
			if (this.WriteEventAndTimestamp(EventType.MOVERIGHT, timestamp))
			{
				int num = this.currentIndex + 4 + 4 - 1;
				this.currentIndex = num;
			}
		}

		public void MoveRight_PosX(int timestamp, float posX)
		{
			if (this.WriteEventAndTimestamp(EventType.MOVERIGHT_POSX, timestamp))
			{
				this.byteData.Put(this.currentIndex + 4, unchecked((byte)((int)(posX * 10f))), 1);
				int num = this.currentIndex + 4 + 1 + 4 - 1;
				this.currentIndex = num;
			}
		}

		public void MoveToNearestLane_PosX(int timestamp, float posX)
		{
			if (this.WriteEventAndTimestamp(EventType.NEAREST_LANE_POSX, timestamp))
			{
				this.byteData.Put(this.currentIndex + 4, unchecked((byte)((int)(posX * 10f))), 1);
				int num = this.currentIndex + 4 + 1 + 4 - 1;
				this.currentIndex = num;
			}
		}

		public void Slide(int timestamp)
		{
			if (this.WriteEventAndTimestamp(EventType.SLIDE, timestamp))
			{
				int num = this.currentIndex + 4 + 4 - 1;
				this.currentIndex = num;
			}
		}

		public void Slide_PosY(int timestamp, float posY)
		{
			if (this.WriteEventAndTimestamp(EventType.SLIDE_POSY, timestamp))
			{
				this.byteData.Put(this.currentIndex + 4, unchecked((byte)((int)(posY * 10f))), 1);
				int num = this.currentIndex + 4 + 1 + 4 - 1;
				this.currentIndex = num;
			}
		}

		/// <summary>
		/// One byte carries both values: the lane in the top 3 bits and the position in tenths
		/// below. Lane 2 with posX 0.9 gives 64 | 9 = 73. Only lanes 0..7 fit, and the position keeps
		/// its low 5 bits, so a negative posX leaves the lane intact.
		/// </summary>
		public void LaneChangeEvent(int timestamp, float posX, int requestedLane)
		{
			if (this.WriteEventAndTimestamp(EventType.LANECHANGE, timestamp))
			{
				this.byteData.Put(this.currentIndex + 4, unchecked((byte)((byte)((int)(posX * 10f) & 31) | (((byte)requestedLane << 5) & 224))), 1);
				int num = this.currentIndex + 4 + 1 + 4 - 1;
				this.currentIndex = num;
			}
		}

		public void BounceLandEvent(int timestamp, float yPos)
		{
			if (this.WriteEventAndTimestamp(EventType.BOUNCELAND, timestamp))
			{
				this.byteData.Put(this.currentIndex + 4, unchecked((byte)((int)(yPos * 10f))), 1);
				int num = this.currentIndex + 4 + 1 + 4 - 1;
				this.currentIndex = num;
			}
		}

		/// <summary>
		/// internalEvent 0 records RUNSTART and 1 records RUNSTOP, both with Y in tenths. Any other
		/// value only logs a warning. A refused write records nothing and logs nothing.
		/// </summary>
		public void RunningStateEvent(int timestamp, sbyte internalEvent, float yPos)
		{
			sbyte b = internalEvent;
			if (b == 0)
			{
				if (this.WriteEventAndTimestamp(EventType.RUNSTART, timestamp))
				{
					this.byteData.Put(this.currentIndex + 4, unchecked((byte)((int)(yPos * 10f))), 1);
					int num = this.currentIndex + 4 + 1 + 4 - 1;
					this.currentIndex = num;
					return;
				}
			}
			else if (b == 1)
			{
				if (this.WriteEventAndTimestamp(EventType.RUNSTOP, timestamp))
				{
					this.byteData.Put(this.currentIndex + 4, unchecked((byte)((int)(yPos * 10f))), 1);
					int num = this.currentIndex + 4 + 1 + 4 - 1;
					this.currentIndex = num;
					return;
				}
			}
			else
			{
				Logger.Warning("GhostDataRecorder.RunningEvent undefined internalEvent type!", 704);
			}
		}

		/// <summary>
		/// Recorded as ClimbStateEvent with no payload. Only internalEvent 0 is accepted.
		/// </summary>
		public void ClimbStateEvent(int timestamp, sbyte internalEvent)
		{
			if (internalEvent == 0)
			{
				if (this.WriteEventAndTimestamp(EventType.ClimbStateEvent, timestamp))
				{
					int num = this.currentIndex + 4 + 4 - 1;
					this.currentIndex = num;
				}
			}
			else
			{
				Logger.Warning("GhostDataRecorder.RunningEvent undefined internalEvent type!", 741);
			}
		}

		/// <summary>
		/// Recorded as ClimbStateEvent_PosZ, with a 2-byte Z in hundredths, so the record is 9 bytes.
		/// </summary>
		public void ClimbStateEvent_PosZ(int timestamp, sbyte internalEvent, float posZ)
		{
			if (internalEvent == 0)
			{
				if (this.WriteEventAndTimestamp(EventType.ClimbStateEvent_PosZ, timestamp))
				{
					// Z goes into a signed 2-byte slot: 12.34 becomes 1234, and values beyond
					// about ±327.67 wrap.
					this.byteData.Put(this.currentIndex + 4, unchecked((short)((int)(posZ * 100f))), 2);
					int num = this.currentIndex + 4 + 2 + 4 - 1;
					this.currentIndex = num;
					return;
				}
			}
			else
			{
				Logger.Warning("GhostDataRecorder.ClimbStateEvent(_PosZ) undefined internalEvent type!", 765);
			}
		}

		/// <summary>
		/// ClimbStateEvent_PosXZ with a 3-byte payload: X in tenths (1 byte), then Z in hundredths
		/// (2 bytes) at offset 5.
		/// </summary>
		public void ClimbStateEvent_PosXZ(int timestamp, sbyte internalEvent, Vector2 pos)
		{
			if (internalEvent == 0)
			{
				if (this.WriteEventAndTimestamp(EventType.ClimbStateEvent_PosXZ, timestamp))
				{
					// The Vector2's y component is the value stored as Z.
					this.byteData.Put(this.currentIndex + 4, unchecked((byte)((int)(pos.x * 10f))), 1);
					this.byteData.Put(this.currentIndex + 5, unchecked((short)((int)(pos.y * 100f))), 2);
					int num = this.currentIndex + 4 + 3 + 4 - 1;
					this.currentIndex = num;
					return;
				}
			}
			else
			{
				Logger.Warning("GhostDataRecorder.ClimbStateEvent(_PosZ) undefined internalEvent type!", 794);
			}
		}

		/// <summary>
		/// Stored under SYNC_POS_VEL_ANIM with a 4-byte payload: X and Y in tenths at offsets 4 and
		/// 5, and Z in hundredths at offset 6. The record takes 11 bytes.
		/// </summary>
		public void SyncPosition_Pos3(int timestamp, Vector3 pos)
		{
			if (this.WriteEventAndTimestamp(EventType.SYNC_POS_VEL_ANIM, timestamp))
			{
				this.byteData.Put(this.currentIndex + 4, unchecked((byte)((int)(pos.x * 10f))), 1);
				this.byteData.Put(this.currentIndex + 5, unchecked((byte)((int)(pos.y * 10f))), 1);
				this.byteData.Put(this.currentIndex + 6, unchecked((short)((int)(pos.z * 100f))), 2);
				int num = this.currentIndex + 4 + 4 + 4 - 1;
				this.currentIndex = num;
			}
		}

		/// <summary>
		/// Packs a 9-byte payload: position X and Y in tenths, Z in hundredths, and the animation
		/// id as a raw byte. Velocity follows with the same X, Y, Z scaling at offsets 9 to 12. The
		/// record takes 16 bytes.
		/// </summary>
		public void Knockout_Pos3_AnimId_Vel3(int timestamp, KnockoutData data)
		{
			if (this.WriteEventAndTimestamp(EventType.KNOCKOUT_POS3_ANIMID_VEL3, timestamp))
			{
				this.byteData.Put(this.currentIndex + 4, unchecked((byte)((int)(data.pos.x * 10f))), 1);
				this.byteData.Put(this.currentIndex + 5, unchecked((byte)((int)(data.pos.y * 10f))), 1);
				this.byteData.Put(this.currentIndex + 6, unchecked((short)((int)(data.pos.z * 100f))), 2);
				this.byteData.Put(this.currentIndex + 8, unchecked((byte)data.animationId), 1);
				this.byteData.Put(this.currentIndex + 9, unchecked((byte)((int)(data.velocity.x * 10f))), 1);
				this.byteData.Put(this.currentIndex + 10, unchecked((byte)((int)(data.velocity.y * 10f))), 1);
				this.byteData.Put(this.currentIndex + 11, unchecked((short)((int)(data.velocity.z * 100f))), 2);
				int num = this.currentIndex + 4 + 9 + 4 - 1;
				this.currentIndex = num;
			}
		}

		public void Land_PosY(int timestamp, float posY)
		{
			if (this.WriteEventAndTimestamp(EventType.LAND, timestamp))
			{
				this.byteData.Put(this.currentIndex + 4, unchecked((byte)((int)(posY * 10f))), 1);
				int num = this.currentIndex + 4 + 1 + 4 - 1;
				this.currentIndex = num;
			}
		}

		/// <summary>
		/// Writes one of the two 10-byte payloads that the storage check is sized for, so the
		/// record spans 17 bytes. The two timings go in hundredths as 2-byte values, and the
		/// heights and zOffset go in tenths as single bytes. peakPosFraction is cast to a byte
		/// without scaling. Only the Y components of startPos and endPos are kept.
		/// </summary>
		public void BeginRamp_RampData(int timestamp, RampData data)
		{
			if (this.WriteEventAndTimestamp(EventType.BEGIN_RAMP_RAMPDATA, timestamp))
			{
				this.byteData.Put(this.currentIndex + 4, unchecked((short)((int)(data.fadeOutStartAfterStart * 100f))), 2);
				this.byteData.Put(this.currentIndex + 6, unchecked((short)((int)(data.disableAfterStart * 100f))), 2);
				this.byteData.Put(this.currentIndex + 8, unchecked((byte)((int)(data.startPos.y * 10f))), 1);
				this.byteData.Put(this.currentIndex + 9, unchecked((byte)((int)(data.endPos.y * 10f))), 1);
				this.byteData.Put(this.currentIndex + 10, unchecked((byte)((int)(data.peakHeight * 10f))), 1);
				this.byteData.Put(this.currentIndex + 11, unchecked((byte)((int)(data.constantAboveJumpEnd * 10f))), 1);
				this.byteData.Put(this.currentIndex + 12, unchecked((byte)data.peakPosFraction), 1);
				this.byteData.Put(this.currentIndex + 13, unchecked((byte)((int)(data.zOffset * 10f))), 1);
				int num = this.currentIndex + 4 + 10 + 4 - 1;
				this.currentIndex = num;
			}
		}

		/// <summary>
		/// A ROLL right after a JUMP leaves that JUMP's flag bit cleared, as a following JUMP or
		/// FREEFALL does.
		/// </summary>
		public void Roll_PosY(int timestamp, float posY)
		{
			if (this.WriteEventAndTimestamp(EventType.ROLL, timestamp))
			{
				this.byteData.Put(this.currentIndex + 4, unchecked((byte)((int)(posY * 10f))), 1);
				int num = this.currentIndex + 4 + 1 + 4 - 1;
				this.currentIndex = num;
			}
		}

		public void BoostStarted(int timestamp)
		{
			if (this.WriteEventAndTimestamp(EventType.BOOST_STARTED, timestamp))
			{
				int num = this.currentIndex + 4 + 4 - 1;
				this.currentIndex = num;
			}
		}

		public void BoostEnded(int timestamp)
		{
			if (this.WriteEventAndTimestamp(EventType.BOOST_ENDED, timestamp))
			{
				int num = this.currentIndex + 4 + 4 - 1;
				this.currentIndex = num;
			}
		}

		public void BoostStopped(int timestamp)
		{
			if (this.WriteEventAndTimestamp(EventType.BOOST_STOPPED, timestamp))
			{
				int num = this.currentIndex + 4 + 4 - 1;
				this.currentIndex = num;
			}
		}

		/// <summary>
		/// Each axis goes into one byte in tenths; unlike the sync and knockout records, there is
		/// no 2-byte Z slot.
		/// </summary>
		public void BoostCollision(int timestamp, Vector3 pos)
		{
			if (this.WriteEventAndTimestamp(EventType.BOOST_COLLISION, timestamp))
			{
				this.byteData.Put(this.currentIndex + 4, unchecked((byte)(pos.x * 10f)), 1);
				this.byteData.Put(this.currentIndex + 5, unchecked((byte)(pos.y * 10f)), 1);
				this.byteData.Put(this.currentIndex + 6, unchecked((byte)(pos.z * 10f)), 1);
				int num = this.currentIndex + 4 + 3 + 4 - 1;
				this.currentIndex = num;
			}
		}

		public void OutOfStamina(int timestamp)
		{
			if (this.WriteEventAndTimestamp(EventType.OUT_OF_STAMINA, timestamp))
			{
				int num = this.currentIndex + 4 + 4 - 1;
				this.currentIndex = num;
			}
		}

		public void Quickland(int timestamp)
		{
			if (this.WriteEventAndTimestamp(EventType.QUICKLAND, timestamp))
			{
				int num = this.currentIndex + 4 + 4 - 1;
				this.currentIndex = num;
			}
		}

		/// <summary>
		/// internalEvent 0 and 1 produce the same JUMP record with no payload, and other values log
		/// a warning. The JUMP written here is what makes the next event set or clear the flag bit
		/// in WriteEventAndTimestamp.
		/// </summary>
		public void JumpStateEvent(int timestamp, sbyte internalEvent)
		{
			sbyte b = internalEvent;
			if (b == 0)
			{
				if (this.WriteEventAndTimestamp(EventType.JUMP, timestamp))
				{
					int num = this.currentIndex + 4 + 4 - 1;
					this.currentIndex = num;
					return;
				}
			}
			else if (b == 1)
			{
				if (this.WriteEventAndTimestamp(EventType.JUMP, timestamp))
				{
					int num = this.currentIndex + 4 + 4 - 1;
					this.currentIndex = num;
					return;
				}
			}
			else
			{
				Logger.Warning("GhostDataRecorder.JumpStateEvent undefined internalEvent type!", 1000);
			}
		}

		/// <summary>
		/// Writes the modifier times 5 in one byte and Y in tenths in two bytes at offset 5.
		/// Modifier 1.5 and yPos 12.3 give 7 and 123. As with JumpStateEvent, 0 and 1 write the
		/// same record.
		/// </summary>
		public void JumpStateEvent_Pos_Modifier(int timestamp, sbyte internalEvent, float yPos, float modifier)
		{
			sbyte b = internalEvent;
			if (b == 0)
			{
				if (this.WriteEventAndTimestamp(EventType.JUMP_POS_MODIFIER, timestamp))
				{
					this.byteData.Put(this.currentIndex + 4, unchecked((byte)((int)(modifier * 5f))), 1);
					this.byteData.Put(this.currentIndex + 5, unchecked((short)((int)(yPos * 10f))), 2);
					int num = this.currentIndex + 4 + 3 + 4 - 1;
					this.currentIndex = num;
					return;
				}
			}
			else if (b == 1)
			{
				if (this.WriteEventAndTimestamp(EventType.JUMP_POS_MODIFIER, timestamp))
				{
					this.byteData.Put(this.currentIndex + 4, unchecked((byte)((int)(modifier * 5f))), 1);
					this.byteData.Put(this.currentIndex + 5, unchecked((short)((int)(yPos * 10f))), 2);
					int num = this.currentIndex + 4 + 3 + 4 - 1;
					this.currentIndex = num;
					return;
				}
			}
			else
			{
				Logger.Warning("GhostDataRecorder.JumpStateEvent_Pos_Modifier undefined internalEvent type!", 1027);
			}
		}

		public void WallRunEvent(int timestamp, sbyte internalEvent, Vector2 pos, float param1)
		{
			Logger.Warning("GhostDataRecorder.ClimbWallEvent undefined internalEvent type!", 1043);
		}

		/// <summary>
		/// internalEvent 0 writes DROPPING_AIR with Y in tenths and param1 in hundredths, both in 2
		/// bytes. 1 writes DROPPING_HIT with only param1, and 2 writes DROPPING_TOUCH_GROUND with
		/// only Y. Y has a 2-byte slot here, unlike the 1-byte Y of Land_PosY. A refused write
		/// reaches break and drops the event without a warning.
		/// </summary>
		public void DroppingEvent(int timestamp, sbyte internalEvent, float posY, float param1)
		{
			sbyte b = internalEvent;
			switch (b)
			{
			case 0:
				if (this.WriteEventAndTimestamp(EventType.DROPPING_AIR, timestamp))
				{
					this.byteData.Put(this.currentIndex + 4, unchecked((short)((int)(posY * 10f))), 2);
					this.byteData.Put(this.currentIndex + 6, unchecked((short)((int)(param1 * 100f))), 2);
					int num = this.currentIndex + 4 + 4 + 4 - 1;
					this.currentIndex = num;
					return;
				}
				break;
			case 1:
				if (this.WriteEventAndTimestamp(EventType.DROPPING_HIT, timestamp))
				{
					this.byteData.Put(this.currentIndex + 4, unchecked((short)((int)(param1 * 100f))), 2);
					int num = this.currentIndex + 4 + 2 + 4 - 1;
					this.currentIndex = num;
					return;
				}
				break;
			case 2:
				if (this.WriteEventAndTimestamp(EventType.DROPPING_TOUCH_GROUND, timestamp))
				{
					this.byteData.Put(this.currentIndex + 4, unchecked((short)((int)(posY * 10f))), 2);
					int num = this.currentIndex + 4 + 2 + 4 - 1;
					this.currentIndex = num;
					return;
				}
				break;
			default:
				Logger.Warning("GhostDataRecorder.DroppingEvent undefined internalEvent type!", 1088);
				break;
			}
		}

		/// <summary>
		/// The second 10-byte payload: the current Y in tenths and Z in hundredths, then X in
		/// tenths and Z in hundredths for the start and the end point. The current X and the
		/// endpoints' Y are not stored.
		/// </summary>
		public void ZiplineEvent(int timestamp, Vector3 pos, Vector3 zStartPos, Vector3 zEndPos)
		{
			if (this.WriteEventAndTimestamp(EventType.ZIPLINE, timestamp))
			{
				this.byteData.Put(this.currentIndex + 4, unchecked((short)((int)(pos.y * 10f))), 2);
				this.byteData.Put(this.currentIndex + 6, unchecked((short)((int)(pos.z * 100f))), 2);
				this.byteData.Put(this.currentIndex + 8, unchecked((byte)((int)(zStartPos.x * 10f))), 1);
				this.byteData.Put(this.currentIndex + 9, unchecked((short)((int)(zStartPos.z * 100f))), 2);
				this.byteData.Put(this.currentIndex + 11, unchecked((byte)((int)(zEndPos.x * 10f))), 1);
				this.byteData.Put(this.currentIndex + 12, unchecked((short)((int)(zEndPos.z * 100f))), 2);
				int num = this.currentIndex + 4 + 10 + 4 - 1;
				this.currentIndex = num;
			}
		}

		/// <summary>
		/// 0 records STUMBLE_TRIGGERED and 1 records STUMBLE_KNOCKOUT_TRIGGERED, neither with a
		/// payload.
		/// </summary>
		public void StumbleEvent(int timestamp, sbyte internalEvent)
		{
			sbyte b = internalEvent;
			if (b == 0)
			{
				if (this.WriteEventAndTimestamp(EventType.STUMBLE_TRIGGERED, timestamp))
				{
					int num = this.currentIndex + 4 + 4 - 1;
					this.currentIndex = num;
					return;
				}
			}
			else if (b == 1)
			{
				if (this.WriteEventAndTimestamp(EventType.STUMBLE_KNOCKOUT_TRIGGERED, timestamp))
				{
					int num = this.currentIndex + 4 + 4 - 1;
					this.currentIndex = num;
					return;
				}
			}
			else
			{
				Logger.Warning("GhostDataRecorder.StumbleEvent undefined internalEvent type!", 1110);
			}
		}

		/// <summary>
		/// 0 and 1 record the two lift start phases with the position in tenths, one byte per axis.
		/// 2 records LIFT_LIFT_FINISHED with no payload. Other values are ignored without the
		/// warning that the other multi-phase methods log.
		/// </summary>
		public void ReviveLiftEvent(int timestamp, sbyte internalEvent, Vector3 pos)
		{
			sbyte b = internalEvent;
			if (b == 0)
			{
				if (this.WriteEventAndTimestamp(EventType.LIFT_RUNNING_STARTED, timestamp))
				{
					this.byteData.Put(this.currentIndex + 4, unchecked((byte)(pos.x * 10f)), 1);
					this.byteData.Put(this.currentIndex + 5, unchecked((byte)(pos.y * 10f)), 1);
					this.byteData.Put(this.currentIndex + 6, unchecked((byte)(pos.z * 10f)), 1);
					int num = this.currentIndex + 4 + 3 + 4 - 1;
					this.currentIndex = num;
					return;
				}
			}
			else if (b == 1)
			{
				if (this.WriteEventAndTimestamp(EventType.LIFT_LIFT_STARTED, timestamp))
				{
					this.byteData.Put(this.currentIndex + 4, unchecked((byte)(pos.x * 10f)), 1);
					this.byteData.Put(this.currentIndex + 5, unchecked((byte)(pos.y * 10f)), 1);
					this.byteData.Put(this.currentIndex + 6, unchecked((byte)(pos.z * 10f)), 1);
					int num = this.currentIndex + 4 + 3 + 4 - 1;
					this.currentIndex = num;
					return;
				}
			}
			else if (b == 2 && this.WriteEventAndTimestamp(EventType.LIFT_LIFT_FINISHED, timestamp))
			{
				int num = this.currentIndex + 4 + 4 - 1;
				this.currentIndex = num;
			}
		}

		public void FreeFall(int timestamp)
		{
			if (this.WriteEventAndTimestamp(EventType.FREEFALL, timestamp))
			{
				int num = this.currentIndex + 4 + 4 - 1;
				this.currentIndex = num;
			}
		}

		public void Finishline(int timestamp)
		{
			if (this.WriteEventAndTimestamp(EventType.FINISH, timestamp))
			{
				// Set only after the record is accepted, so a full buffer leaves the flag false.
				this.finishlineEventRecorded = true;
				int num = this.currentIndex + 4 + 4 - 1;
				this.currentIndex = num;
			}
		}

		public void ResumingState(int timestamp)
		{
			if (this.WriteEventAndTimestamp(EventType.RESUMING, timestamp))
			{
				int num = this.currentIndex + 4 + 4 - 1;
				this.currentIndex = num;
			}
		}

		public void RaycastEvent(int timestamp, Vector3 objectPos)
		{
			if (this.WriteEventAndTimestamp(EventType.RAYCAST, timestamp))
			{
				// Each axis is cast through int before byte, so negative values wrap the same way
				// as in the 1-byte position records.
				this.byteData.Put(this.currentIndex + 4, unchecked((byte)((int)(objectPos.x * 10f))), 1);
				this.byteData.Put(this.currentIndex + 5, unchecked((byte)((int)(objectPos.y * 10f))), 1);
				this.byteData.Put(this.currentIndex + 6, unchecked((byte)((int)(objectPos.z * 10f))), 1);
				int num = this.currentIndex + 4 + 3 + 4 - 1;
				this.currentIndex = num;
			}
		}

		/// <summary>
		/// The output starts with a 4-byte metadata length from BitConverter, in machine byte
		/// order. The serialized MetaData follows, then the first currentIndex bytes of the event
		/// buffer. With 20 bytes of metadata and currentIndex 100, the array is 124 bytes and the
		/// events begin at offset 24.
		/// </summary>
		public byte[] Serialize()
		{
			byte[] bytes = this.byteData.GetBytes(0, this.currentIndex);
			// The version is written into metaData before it is serialized; 3 matches
			// GHOST_DATA_VERSION.
			this.metaData.version = 3;
			string msg = "MetaData: " + TrackHelper.ToHumanReadableString(this.metaData);
			// The metadata is logged at warning level on every call.
			Logger.Warning(msg, 1203);
			byte[] array = NetSerializer.SerializeObject<MetaData>(this.metaData);
			int num = array.Length;
			byte[] destinationArray = new byte[num + 4 + this.currentIndex];
			Array.Copy(BitConverter.GetBytes(num), destinationArray, 4);
			Array.Copy(array, 0, destinationArray, 4, num);
			Array.Copy(bytes, 0, destinationArray, 4 + num, this.currentIndex);
			return destinationArray;
		}

		/// <summary>
		/// Distance along Z from lastSyncPos to the current transform. Neither is assigned in this
		/// class, and transform must be set before the call.
		/// </summary>
		public float GetStartingOffsetZ()
		{
			return this.transform.position.z - this.lastSyncPos.z;
		}

		/// <summary>
		/// Fills a new recorder with random events and returns the drawn types through events. With
		/// spot -1, Random.Range(1, 1) returns 1, so spawn point type 1 is used. The event count
		/// runs from numEventsMin up to but excluding numEventsMax. Each event gets a random
		/// timestamp from 0 to 999, in no particular order.
		/// </summary>
		[Obsolete("Obsolete")]
		public static GhostDataRecorder CreateRandom(int numEventsMin, int numEventsMax, out EventType[] events, int spot = -1, int cycle = 0)
		{
			GhostDataRecorder ghostDataRecorder = new GhostDataRecorder();
			Guid guid = Guid.NewGuid();
			ghostDataRecorder.metaData.userId = guid.ToString();
			if (spot == -1)
			{
				ghostDataRecorder.metaData.trackId = Demux.GetTrackIdFromSpawnArea((TrackHelper.SpawnPointTypes)UnityEngine.Random.Range(1, 1));
			}
			else
			{
				ghostDataRecorder.metaData.trackId = Demux.GetTrackIdFromSpawnArea((TrackHelper.SpawnPointTypes)spot);
			}
			ghostDataRecorder.metaData.characterType = (sbyte)Demux.GetCharacterType();
			// Seconds since the Unix epoch, truncated to int.
			int num = (int)DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1)).TotalSeconds;
			ghostDataRecorder.metaData.timestamp = num;
			ghostDataRecorder.cycle = cycle;
			ghostDataRecorder.timestampOffset = UnityEngine.Random.Range(0, 100000);
			int num2 = UnityEngine.Random.Range(numEventsMin, numEventsMax);
			EventType[] array = new EventType[num2];
			for (int i = 0; i < num2; i++)
			{
				GhostDataRecorder ghostDataRecorder2 = ghostDataRecorder;
				int num3 = UnityEngine.Random.Range(0, 1000);
				// Numeric types 0 to 25 are drawn; a value that hits no case still lands in the
				// returned array.
				EventType eventType = (EventType)UnityEngine.Random.Range(0, 26);
				array[i] = eventType;
				switch (eventType)
				{
				case EventType.MOVELEFT:
					ghostDataRecorder2.MoveLeft(num3);
					continue;
				case EventType.MOVELEFT_POSX:
					ghostDataRecorder2.MoveLeft_PosX(num3, UnityEngine.Random.Range(-5f, 5f));
					continue;
				case EventType.MOVERIGHT:
					ghostDataRecorder2.MoveRight(num3);
					continue;
				case EventType.MOVERIGHT_POSX:
					ghostDataRecorder2.MoveRight_PosX(num3, UnityEngine.Random.Range(-5f, 5f));
					continue;
				case EventType.NEAREST_LANE_POSX:
					ghostDataRecorder2.MoveToNearestLane_PosX(num3, UnityEngine.Random.Range(-5f, 5f));
					continue;
				case EventType.SLIDE:
					ghostDataRecorder2.Slide(num3);
					continue;
				case EventType.SLIDE_POSY:
					ghostDataRecorder2.Slide_PosY(num3, UnityEngine.Random.Range(0f, 30f));
					continue;
				case EventType.LANECHANGE:
					ghostDataRecorder2.LaneChangeEvent(num3, UnityEngine.Random.Range(-5f, 5f), UnityEngine.Random.Range(0, 6));
					continue;
				case EventType.BOUNCELAND:
					ghostDataRecorder2.BounceLandEvent(num3, UnityEngine.Random.Range(-5f, 5f));
					continue;
				case EventType.RUNSTART:
					ghostDataRecorder2.RunningStateEvent(num3, 0, UnityEngine.Random.Range(0f, 30f));
					continue;
				case EventType.RUNSTOP:
					ghostDataRecorder2.RunningStateEvent(num3, 1, UnityEngine.Random.Range(0f, 30f));
					continue;
				case EventType.LAND:
					ghostDataRecorder2.Land_PosY(num3, UnityEngine.Random.Range(0f, 30f));
					continue;
				case EventType.BEGIN_RAMP_RAMPDATA:
					ghostDataRecorder2.BeginRamp_RampData(num3, new RampData
					{
						fadeOutStartAfterStart = (float)UnityEngine.Random.Range(0, 100),
						disableAfterStart = (float)UnityEngine.Random.Range(0, 100),
						startPos = new Vector2((float)UnityEngine.Random.Range(0, 100), (float)UnityEngine.Random.Range(0, 100)),
						endPos = new Vector2((float)UnityEngine.Random.Range(0, 100), (float)UnityEngine.Random.Range(0, 100)),
						peakHeight = (float)UnityEngine.Random.Range(0, 200),
						constantAboveJumpEnd = (float)UnityEngine.Random.Range(0, 50)
					});
					continue;
				case EventType.ROLL:
					ghostDataRecorder2.Roll_PosY(num3, UnityEngine.Random.Range(0f, 30f));
					continue;
				case EventType.BOOST_STARTED:
					ghostDataRecorder2.JumpStateEvent(num3, 0);
					continue;
				case EventType.BOOST_ENDED:
					ghostDataRecorder2.JumpStateEvent(num3, 1);
					continue;
				case EventType.BOOST_STOPPED:
					ghostDataRecorder2.JumpStateEvent_Pos_Modifier(num3, 0, UnityEngine.Random.Range(-100f, 100f), UnityEngine.Random.Range(-20f, 20f));
					continue;
				case EventType.BOOST_COLLISION:
					ghostDataRecorder2.JumpStateEvent_Pos_Modifier(num3, 1, UnityEngine.Random.Range(-100f, 100f), UnityEngine.Random.Range(-20f, 20f));
					continue;
				}
				// Reached only when no case matched, since every case ends in continue; such an
				// event records nothing.
				Debug.LogError("Missing EventType");
			}
			events = array;
			return ghostDataRecorder;
		}

		/// <summary>
		/// Produces a serialized recording with one knockout record at timestamp 0 and the given
		/// metadata. Because lastEvent starts as the knockout type rather than JUMP, the flag step
		/// in WriteEventAndTimestamp does not touch index -2.
		/// </summary>
		public static byte[] CreateDummyKnockoutData(MetaData metaData, int cycle, int spot, KnockoutData knockoutData)
		{
			GhostDataRecorder ghostDataRecorder = new GhostDataRecorder
			{
				metaData = metaData,
				cycle = cycle,
				timestampOffset = UnityEngine.Random.Range(0, 100000),
				lastEvent = EventType.KNOCKOUT_POS3_ANIMID_VEL3
			};
			ghostDataRecorder.Knockout_Pos3_AnimId_Vel3(0, knockoutData);
			return ghostDataRecorder.Serialize();
		}

		/// <summary>
		/// Works like the knockout variant but writes one FINISH record, which also sets
		/// finishlineEventRecorded on this short-lived recorder.
		/// </summary>
		public static byte[] CreateDummyFinishline(MetaData metaData, int cycle, int spot)
		{
			GhostDataRecorder ghostDataRecorder = new GhostDataRecorder
			{
				metaData = metaData,
				cycle = cycle,
				timestampOffset = UnityEngine.Random.Range(0, 100000),
				lastEvent = EventType.FINISH
			};
			ghostDataRecorder.Finishline(0);
			return ghostDataRecorder.Serialize();
		}

		public const sbyte GHOST_DATA_VERSION = 3;

		private readonly int metaDataOffset;

		/// <summary>
		/// A BufferSize buffer allocated by the constructor; records are appended at currentIndex
		/// and never removed.
		/// </summary>
		private readonly ByteData byteData;

		public MetaData metaData;

		/// <summary>
		/// Type of the latest event passed to WriteEventAndTimestamp, including one refused for
		/// lack of space; it drives the JUMP flag step.
		/// </summary>
		public EventType lastEvent;

		public bool finishlineEventRecorded;

		/// <summary>
		/// Subtracted from each timestamp before it is stored; Init resets it to 0.
		/// </summary>
		private int firstEventTimestamp;

		[NonSerialized]
		public int cycle;

		[NonSerialized]
		public int timestampOffset;

		[NonSerialized]
		public Vector3 lastSyncPos;

		[NonSerialized]
		public Transform transform;

		/// <summary>
		/// The next write position and the byte count that Serialize copies; it grows by payload +
		/// 7 per accepted record.
		/// </summary>
		private int currentIndex;

		/// <summary>
		/// With 7-byte empty records, the storage check accepts 4,679 of them: the one at index
		/// 32746 passes and the next, at 32753, does not.
		/// </summary>
		public const int BufferSize = 32768;

		[NonSerialized]
		public bool isPlayer;

		[NonSerialized]
		public bool isGhost;

		[NonSerialized]
		public bool recordAsGhost;

		[NonSerialized]
		public float lastRecordedTime;

		/// <summary>
		/// Only allocates the buffer; the other recording state keeps default values until Init
		/// runs.
		/// </summary>
		public GhostDataRecorder()
		{
			this.byteData = new ByteData(new byte[BufferSize]);
		}

		/// <summary>
		/// Starts a new recording: clears the buffer position and the event state.
		/// </summary>
		public void Init()
		{
			this.currentIndex = 0;
			this.firstEventTimestamp = 0;
			// None rather than JUMP, so the first event after Init skips the flag step.
			this.lastEvent = EventType.None;
			this.finishlineEventRecorded = false;
			this.lastRecordedTime = 0f;
		}

		public bool IsGhost()
		{
			return this.isGhost;
		}
	}
}
