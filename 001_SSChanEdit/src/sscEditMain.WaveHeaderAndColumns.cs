/*
 * Part of the main form. It holds a builder for a 44-byte PCM WAV header and the column indices
 * for a row of text data. The caller fills a waveHeader, wraps it in WaveHeaderToc and passes it
 * to StructToBytes. StructToBytes writes each field at its fixed RIFF offset. MainWndTag names
 * column positions 0 to 7.
 */
using System;
using System.Text;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Runtime.InteropServices;
using System.Data;

namespace SSChanEdit
{
	/// <summary>
	/// sscEditMain の概要の説明です。
	/// </summary>
	public partial class sscEditMain : System.Windows.Forms.Form
	{
		#region 録音関係
		/// <summary>
		/// Plain value holder; StructToBytes reads every field except Seconds.
		/// </summary>
		private class waveHeader
		{
			//RIFF --  16
			public int FileSize;	//全体の長さ=Data部+44

			//fmt  --  24
			public int FormatChunkSize;//16(リニアPCM)
			public int FormatID;		//1(リニアPCM)
			public int Channel;		//モノラル
			public int SampleRate;		//44.1k
			/// <summary>
			/// In PCM WAV this equals SampleRate × BlockSize, for example 44100 × 2 = 88200 for
			/// 16-bit mono.
			/// </summary>
			public int BytePerSec;		//44.1k
			/// <summary>
			/// Channel × BitPerSample / 8, for example 2 × 16 / 8 = 4 for 16-bit stereo.
			/// </summary>
			public int BlockSize;		//
			public int BitPerSample;	//

			//data
			public int DataChunkSize;	//0はじめ
			public double Seconds;
		}

		[StructLayout(LayoutKind.Auto)]
		private struct WaveHeaderToc
		{
			public waveHeader createHeader;

		}

		/// <summary>
		/// Lays the fields out in the 44-byte canonical header. The two-byte fields are cast to
		/// ushort, so values above 65535 lose their upper bits. BitConverter uses the machine's
		/// byte order, which is little-endian as RIFF expects on the usual platforms.
		/// </summary>
		private static byte[] StructToBytes(ref WaveHeaderToc src)
		{
			byte[] tBase = new byte[44];

			Array.Copy(Encoding.ASCII.GetBytes("RIFF"), 0, tBase, 0, 4); //1-4
			// RIFF size field counts everything after its own 8 bytes, so FileSize is reduced by 8
			// here. With a 1000-byte data chunk FileSize is 1044 and 1036 is written.
			Array.Copy(BitConverter.GetBytes((uint)(src.createHeader.FileSize - 8)), 0, tBase, 4, 4);	//5-8
			Array.Copy(Encoding.ASCII.GetBytes("WAVE"), 0, tBase, 8, 4);						//9-12
			Array.Copy(Encoding.ASCII.GetBytes("fmt "), 0, tBase, 12, 4);						//13-16
			// The layout assumes 16 here, so "data" starts at byte 36; a larger fmt chunk would
			// not match these fixed offsets.
			Array.Copy(BitConverter.GetBytes((uint)src.createHeader.FormatChunkSize), 0, tBase, 16, 4);			//17-20
			Array.Copy(BitConverter.GetBytes((ushort)src.createHeader.FormatID), 0, tBase, 20, 2);		//21-22
			Array.Copy(BitConverter.GetBytes((ushort)src.createHeader.Channel), 0, tBase, 22, 2);			//23-24
			Array.Copy(BitConverter.GetBytes((uint)src.createHeader.SampleRate), 0, tBase, 24, 4);				//25-28
			Array.Copy(BitConverter.GetBytes((uint)src.createHeader.BytePerSec), 0, tBase, 28, 4);				//29-32
			Array.Copy(BitConverter.GetBytes((ushort)src.createHeader.BlockSize), 0, tBase, 32, 2);		//33-34
			Array.Copy(BitConverter.GetBytes((ushort)src.createHeader.BitPerSample), 0, tBase, 34, 2);	//35-36
			Array.Copy(Encoding.ASCII.GetBytes("data"), 0, tBase, 36, 4);								//37-40
			Array.Copy(BitConverter.GetBytes((uint)src.createHeader.DataChunkSize), 0, tBase, 40, 4);			//41-44
			return tBase;
		}
		#endregion
		//議事録テキストの１列データ
		private enum MainWndTag
		{
			/// <summary>
			/// Each value is the index of a column within one row.
			/// </summary>
			md_Enable,		//0
			md_ID,			//1 ID
			md_TimeStart,	//2
			md_TimeEnd,		//3
			md_msgType,		//4 個人 or 共通
			md_Text,		//5
			md_Chara,		//6 登場人物リスト
			md_Wave			//7 wavフィルタ
		};

	}
}
