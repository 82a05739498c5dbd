/*
 * Records from the default input to a WAV file and plays WAV files through NAudio, keeping one
 * SoundStoreMemory entry per active device in PlayList. RecStart and SoundPlay add an entry and
 * start the device. Captured buffers go through FlushRecData into the entry's writer. When a
 * device reports it has stopped, PlayerEnd disposes that entry's objects and removes it. SoundStop
 * and SoundStopALL only ask devices to stop, so removal comes later through those events.
 * GetTime() polls the entries for a position string.
 */
using NAudio.Wave;
using System;
using System.Collections.Generic;

namespace SSChanEdit
{
	internal class NAudioLib
	{
		/// <summary>
		/// An entry is used either for playback (sWOut with sWaveStream) or for recording (sWin
		/// with sWwriter), and sNowTime caches its last position string.
		/// </summary>
		private class SoundStoreMemory
		{
			private WaveOut WOut = null;
			public WaveOut sWOut
			{
				get{ return WOut; }
				set { WOut = value; }
			}

			private WaveStream WStream = null;
			public WaveStream sWaveStream
			{
				get { return WStream; }
				set { WStream = value; }
			}

			private WaveIn Win = null;
			public WaveIn sWin
			{
				get { return Win; }
				set { Win = value; }
			}
			private WaveFileWriter Wwriter = null;
			public WaveFileWriter sWwriter
			{
				get { return Wwriter; }
				set { Wwriter = value; }
			}

			/// <summary>
			/// Same text that GetTime() returns when no entry qualifies.
			/// </summary>
			private string NowTime = "00000000000000";
			public string sNowTime
			{
				get { return NowTime; }
				set { NowTime = value; }
			}
		}

		/// <summary>
		/// Indices into this list shift whenever PlayerEnd removes an entry; GetTime() and
		/// PlayerEnd lock on it.
		/// </summary>
		private List<SoundStoreMemory> PlayList = new List<SoundStoreMemory>();

		//初期化
		public void Init()
		{
		}

		/// <summary>
		/// Subscribes both handlers before StartRecording so the first buffer and the stop are not
		/// missed. The format is 44100 Hz stereo 16-bit, which gives 176400 bytes per second.
		/// </summary>
		public void RecStart(string FileName)
		{
			WaveIn sourceStream = new WaveIn();
			sourceStream.WaveFormat = new WaveFormat(44100, 2);

			WaveFileWriter waveFileWriter = new WaveFileWriter(FileName, sourceStream.WaveFormat);
			
			// The stop handler closes the writer, which finishes the WAV file.
			sourceStream.RecordingStopped += PlayerEnd;
			sourceStream.DataAvailable += FlushRecData;

			SoundStoreMemory cClMemoryS = new SoundStoreMemory();
			cClMemoryS.sWin = sourceStream;
			cClMemoryS.sWwriter = waveFileWriter;

			PlayList.Add(cClMemoryS);


			sourceStream.StartRecording();
		}

		/// <summary>
		/// Finds the entry whose sWin is the sender and appends only BytesRecorded bytes, since the
		/// rest of e.Buffer may be stale.
		/// </summary>
		public void FlushRecData(object sender, WaveInEventArgs e )
		{
			for (int i = 0; i < PlayList.Count; i++)
			{
				if (PlayList[i].sWin == (WaveIn)sender)
				{
					if(PlayList[i].sWwriter != null)
					{
						PlayList[i].sWwriter.Write(e.Buffer, 0, e.BytesRecorded);
					}
					// Refreshed after each write, so GetTime() can return this cached value for a
					// recording.
					PlayList[i].sNowTime = GetTime(i);
				}
			}
		}


		/// <summary>
		/// Scans in list order. The first playing output gets a freshly computed time. The first
		/// recording entry returns its cached sNowTime. Stopped or paused outputs without an input
		/// are skipped.
		/// </summary>
		public string GetTime()
		{
			lock (PlayList)
			{
				for (int i = 0; i < PlayList.Count; i++)
				{
					if (PlayList[i].sWOut != null)
					{
						if (PlayList[i].sWOut.PlaybackState == PlaybackState.Playing)
						{
							PlayList[i].sNowTime = GetTime(i);
							return PlayList[i].sNowTime;
						}
					}
					if (PlayList[i].sWin != null)
					{
						return PlayList[i].sNowTime;
					}
				}
			}
			return "00000000000000";
		}

		/// <summary>
		/// Converts bytes to a "+HHMMSSmmm" string. For example, a writer holding 441000 bytes at
		/// 176400 bytes per second gives 2.5 s, 2500 ms and "+000002500". An index outside the list
		/// yields "+000000000". If an entry had both a writer and an output, the output's value
		/// would be the one kept.
		/// </summary>
		public string GetTime(int PlayerIndex)
		{
			TimeSpan tSpan = TimeSpan.FromSeconds(0);
			string Ret;
			Ret = string.Format("+{0:00}{1:00}{2:00}{3:000}",
				tSpan.Hours,
				tSpan.Minutes,
				tSpan.Seconds,
				tSpan.Milliseconds);

			if (PlayerIndex < PlayList.Count && PlayerIndex >= 0)
			{
				if (PlayList[PlayerIndex].sWwriter != null)
				{
					double Length = PlayList[PlayerIndex].sWwriter.Length;           // データバイト長
					double averageBytesPerSecond = PlayList[PlayerIndex].sWwriter.WaveFormat.AverageBytesPerSecond;    // 1秒当たりのデータレートバイト数
					double TimeMsec = Length / averageBytesPerSecond * 1000; // データの長さ（ミリ秒）
					tSpan = TimeSpan.FromMilliseconds(TimeMsec);
					Ret = string.Format("+{0:00}{1:00}{2:00}{3:000}",
						tSpan.Hours,
						tSpan.Minutes,
						tSpan.Seconds,
						tSpan.Milliseconds);
				}

				if (PlayList[PlayerIndex].sWOut != null)
				{
					// GetPosition reports bytes played so far.
					double Length = PlayList[PlayerIndex].sWOut.GetPosition();           // データバイト長
					double averageBytesPerSecond = PlayList[PlayerIndex].sWOut.OutputWaveFormat.AverageBytesPerSecond;    // 1秒当たりのデータレートバイト数
					double TimeMsec = Length / averageBytesPerSecond * 1000; // データの長さ（ミリ秒）
					tSpan = TimeSpan.FromMilliseconds(TimeMsec);
					Ret = string.Format("+{0:00}{1:00}{2:00}{3:000}",
						tSpan.Hours,
						tSpan.Minutes,
						tSpan.Seconds,
						tSpan.Milliseconds);
				}
			}
			return Ret;
		}

		//秒数を調べる
		public int SoundBitLength(string FileName)
		{
			int Ret = 0;
			WaveFileReader wr;
			wr = new WaveFileReader(FileName);
			// Returns the number of sample frames, not seconds. For example, 176400 data bytes
			// with BlockAlign 4 gives 44100.
			Ret = (int)wr.Length / wr.WaveFormat.BlockAlign; // 8bitは1/1、16bitは1/2など
			wr.Dispose();
			wr = null;
			return Ret;
		}

		//サンプルレートを調べる
		public int SoundBps(string FileName)
		{
			int Ret = 0;
			WaveFileReader wr;
			wr = new WaveFileReader(FileName);
			Ret = wr.WaveFormat.SampleRate; 
			wr.Dispose();
			wr = null;
			return Ret;
		}

		//再生のためのストリーム作成
		//サウンドリストの更新
		//[音声ファイルの再生]
		public void SoundPlay(string FileName)
		{
			// Device 0 with 250 ms latency. Init runs before the entry is added, so a file that
			// cannot be opened never enters PlayList.
			WaveStream wr = null;
			WaveOut outputDevice = new WaveOut();
			outputDevice.DeviceNumber = 0;
			outputDevice.DesiredLatency = 250;
			try
			{
				wr = new WaveFileReader(FileName);
				outputDevice.Init(wr);
			}
			catch
			{
				// A file that cannot be read or played releases what was opened for it.
				wr?.Dispose();
				outputDevice.Dispose();
				throw;
			}

			outputDevice.PlaybackStopped += PlayerEnd;


			// The stream is kept in the entry so PlayerEnd can dispose it once playback ends.
			SoundStoreMemory cClMemoryS = new SoundStoreMemory();
			cClMemoryS.sWOut = outputDevice;
			cClMemoryS.sWaveStream = wr;

			PlayList.Add(cClMemoryS);

			outputDevice.Play();

		}


		//再生のためのストリーム停止
		//サウンドリストの更新
		//[音声ファイルの再生]
		public void SoundStop(int PlayerListIndex)
		{
			// Indices outside the list are ignored. The entry stays listed until its stopped event
			// reaches PlayerEnd.
			if (PlayerListIndex < PlayList.Count && PlayerListIndex >= 0)
			{
				if (PlayList[PlayerListIndex].sWOut != null)
				{
					PlayList[PlayerListIndex].sWOut.Stop();
				}
				if (PlayList[PlayerListIndex].sWin != null)
				{
					PlayList[PlayerListIndex].sWin.StopRecording();
				}
			}
		}

		//再生のための全停止
		public void SoundStopALL()
		{
			// Walking from the end keeps lower indices valid if an entry is removed while its stop
			// is being handled.
			for (int i = PlayList.Count - 1; i >= 0; i--)
			{
				SoundStop(i);
			}
		}

		//リストを見て再生を終了を見通す
		private void PlayerEnd(object sender, StoppedEventArgs e)
		{
			// Matches the sender against the entries and disposes that entry's objects. The loop
			// breaks right after RemoveAt because the indices after i have shifted.
			lock (PlayList)
			{
				for (int i = 0; i < PlayList.Count; i++)
				{
					if (PlayList[i].sWOut != null)
					{
						if (PlayList[i].sWOut == sender as WaveOut)
						{
							if(PlayList[i].sWaveStream != null)
							{
								PlayList[i].sWaveStream.Dispose();
								PlayList[i].sWaveStream = null;
							}
							PlayList[i].sWOut.Dispose();
							PlayList[i].sWOut = null;
							PlayList.RemoveAt(i);
							break;
						}
					}
					if (PlayList[i].sWin != null)
					{
						if (PlayList[i].sWin == sender as WaveIn)
						{
							// Closing the writer completes the WAV file on disk before the entry
							// is dropped.
							PlayList[i].sWwriter.Close();
							PlayList[i].sWwriter.Dispose();
							PlayList[i].sWwriter = null;
							PlayList[i].sWin.Dispose();
							PlayList[i].sWin = null;
							PlayList.RemoveAt(i);
							break;
						}
					}
				}
			}
		}




	}
}
