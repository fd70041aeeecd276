/*
 * Plays MP3 audio through NAudio. The file name and stream overloads share one output device and
 * reader held in fields. These are created on the first call, and OnPlaybackStopped releases them
 * when playback ends or StopAudio is called. The byte-array overload builds an independent device
 * for each call and disposes it on stop, so StopAudio does not reach it.
 */
using System.IO;
using MySql.Data.MySqlClient;


using NAudio.Wave;


namespace GarroFen.Utils
{
    class AudioPlayer
    {
        private Mp3FileReader _fileReader = null;
        private WaveOutEvent _outputDevice = null;

        //Nuget package : NAudio
        private AudioFileReader audioFile;

        public void PlayAudio(string fileName)
        {
            // The source is opened only when no device exists. While one exists, a new fileName is
            // not read and Play resumes the reader already loaded.
            if (_outputDevice == null)
            {
                _outputDevice = new WaveOutEvent();
                _outputDevice.PlaybackStopped += OnPlaybackStopped;

                _fileReader = new Mp3FileReader(fileName);
                _outputDevice.Init(_fileReader);
            }
            _outputDevice.Play();
        }

        public void PlayAudio(Stream inputStream)
        {
            if (_outputDevice == null)
            {
                _outputDevice = new WaveOutEvent();
                _outputDevice.PlaybackStopped += OnPlaybackStopped;

                _fileReader = new Mp3FileReader(inputStream);
                _outputDevice.Init(_fileReader);
            }

            _outputDevice.Play();
        }


        public void PlayAudio(byte[] afileByte)
        {
            Stream fileStream = new MemoryStream(afileByte);

            Mp3FileReader reader = new Mp3FileReader(fileStream);
            WaveOutEvent og = new WaveOutEvent();
            // The device, reader and memory stream are captured by this handler and disposed
            // together when this playback stops.
            og.PlaybackStopped += (s, e) =>
            {
                og.Dispose();
                reader.Dispose();
                fileStream.Dispose();
            };
            og.Init(reader);
            og.Play();
        }

        public void StopAudio()
        {
            if (_outputDevice != null)
            {
                _outputDevice.Stop();
            }

        }

        /// <summary>
        /// Runs both when playback reaches the end and after Stop. Nulling the fields lets the next
        /// PlayAudio call open a new source.
        /// </summary>
        private void OnPlaybackStopped(object sender, StoppedEventArgs args)
        {
            _outputDevice.Dispose();
            _outputDevice = null;
            _fileReader.Dispose();
            _fileReader = null;
        }
    }
}
