// Stand-in for System.Speech, which Mono does not have: the speech engine and the audio
// device belong to the host. Speak writes the phrase it is given to standard output.
using System;

namespace System.Speech.Synthesis
{
    public class SpeechSynthesizer : IDisposable
    {
        public void SetOutputToDefaultAudioDevice()
        {
        }

        public void Speak(string textToSpeak)
        {
            Console.WriteLine(textToSpeak);
        }

        public void Dispose()
        {
        }
    }
}
