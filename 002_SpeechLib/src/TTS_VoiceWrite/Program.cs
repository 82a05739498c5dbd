/*
 * Console entry point that prints a banner and, when given an output path and some text, has
 * MakeTTS speak the text into a wave file through SAPI. WriteFile creates a voice, switches it to
 * the first male voice whose Language attribute is "411", opens the file stream, routes the voice
 * output to it, speaks, and closes the stream.
 */
using System;
using SpeechLib;

// SAPIライブラリを使用!

namespace TTS_VoiceWrite
{
    /*伏魔TTS読み上げツール*/
    class Program
    {
        static void Main(string[] args)
        {
            Console.Write("------------------------------------------------------\r\n");
            Console.Write("Speech To Text (TTS) : Wave-file Create Plug-in. v1.00\r\n");
            Console.Write("------------------------------------------------------\r\n");
            Console.Write("(C) Taro,Yamada 2013-.\r\n");

            Console.Write("\r\n");

            // Both arguments are required: args[0] is the output file and args[1] is the text.
            // With fewer than two, only a notice is printed and nothing is written.
            if (args.Length < 2) {

                Console.Write("このファイルは単体では実行できません。\r\n");
                Console.Write("\r\n");

            } else {

                MakeTTS maker = new MakeTTS();
                
                maker.WriteFile(args[0], args[1]);
            }
        }
    }

    //--------------------------------------------------

    class MakeTTS
    {
        public void WriteFile(string OutputFile , string SpeechText)
        {
            //------------------------------------------------------------------
            // 音声の読み上げ

            SpeechLib.SpVoice sv;
            sv = new SpeechLib.SpVoice();

            // If no token matches, the voice keeps the one it had when it was created.
            foreach (SpObjectToken voice in sv.GetVoices("gender=male"))
            {
                var language = voice.GetAttribute("Language");
                if (language == "411")
                {
                    sv.Voice = voice;
                    break;
                }
            }


            // 保存用WAVEファイルストリーム
            SpFileStream outStream;
            outStream = new SpFileStream();
            // The file is opened for writing before it becomes AudioOutputStream. Speak runs
            // without SVSFlagsAsync, so it returns only after the audio is written, and Close can
            // follow it.
            outStream.Open(OutputFile, SpeechStreamFileMode.SSFMCreateForWrite,false);

            // 音声出力ストリーム 
            sv.AudioOutputStream = outStream;

            // 音声出力開始（テキストをここに入れる）  
            sv.Speak(SpeechText, SpeechVoiceSpeakFlags.SVSFParseSapi);
            // ファイルストリーム クローズ
            outStream.Close();

        }

    }
}
