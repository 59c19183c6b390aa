// Stand-in for the maker's .jsa/.jsb voice decoder, which can't be had. It decodes neither format:
// it reads the file's bytes as 8 kHz 16-bit mono samples and writes them out as a WAV file.
using System;
using System.IO;

namespace jsplayercontrol
{
    internal static class JsDecoder
    {
        public static void ToWave(string filename, string wavFile)
        {
            byte[] data = File.ReadAllBytes(filename);
            Array.Resize(ref data, data.Length & ~1);
            PlayerControl.WriteWave(wavFile, 1, 8000, 16, data);
        }
    }
}
