namespace WindowsFormsSoundControlLibrary
{
    /// <summary>
    /// Interface for audio frequency spectrum.
    /// </summary>
    public interface ISpectrumPlayer : ISoundPlayer
    {
        /// <summary>
        /// Fills a given array with FFT data of the currently played sound.
        /// </summary>
        /// <param name="fftDataBuffer">An array to be filled with FFT data.</param>
        /// <returns>Whether the playback is currently in progress.</returns>
        bool GetFFTData(float[] fftDataBuffer);

        /// <summary>
        /// Calculate FFT frequency (index value). An instance of this interface provides constant FFT buffer size.
        /// </summary>
        /// <param name="frequency">Frequency to get corrsponding FFT index of.</param>
        /// <returns>Corresponding FFT index.</returns>
        int GetFFTFrequencyIndex(int frequency);
    }
}
