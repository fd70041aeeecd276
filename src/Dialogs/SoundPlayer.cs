/*
 * Plays MP3 audio through NAudio. The path and stream overloads share one output device and reader
 * held in fields, which are created on the first call. While they exist, later calls replay the
 * loaded audio and ignore the new argument. When playback stops, at the end or through Stop2,
 * OnPlaybackStopped disposes and clears both, so the next call loads fresh audio.
 */
using System;
using NAudio.Wave;

namespace Dialogs
{
    class SoundPlayer
    {
        private Mp3FileReader audioReader;
        private WaveOutEvent outputDevice;


        public void Play(string strRutaAudio)
        {
            if (outputDevice == null)
            {
                audioReader = new Mp3FileReader(strRutaAudio);
                outputDevice = new WaveOutEvent();
                outputDevice.PlaybackStopped += OnPlaybackStopped;
                outputDevice.Init(audioReader);
            }
            outputDevice.Play();
        }

        public void Play(System.IO.Stream strmAudio)
        {
            if (outputDevice == null)
            {
                outputDevice = new WaveOutEvent();
                outputDevice.PlaybackStopped += OnPlaybackStopped;
                audioReader = new Mp3FileReader(strmAudio);
                outputDevice.Init(audioReader);
            }
            outputDevice.Play();
        }

        /// <summary>
        /// Uses its own WaveOutEvent per call instead of the fields, so Stop2 and OnPlaybackStopped
        /// never affect it and clips can overlap.
        /// </summary>
        public void Play(Byte[] arAudio)
        {
            System.IO.Stream strmAudio = new System.IO.MemoryStream(arAudio);

            Mp3FileReader mp3Reader = new Mp3FileReader(strmAudio);
            WaveOutEvent waveOut = new WaveOutEvent();
            waveOut.PlaybackStopped += (s, e) => { waveOut.Dispose(); mp3Reader.Dispose(); strmAudio.Dispose(); };
            waveOut.Init(mp3Reader);
            waveOut.Play();
        }

        public void Stop2()
        {
            outputDevice?.Stop();
        }

        private void OnPlaybackStopped(object sender, StoppedEventArgs e)
        {            
            outputDevice.Dispose();
            outputDevice = null;
            audioReader.Dispose();
            audioReader = null;
        }
    }
}
