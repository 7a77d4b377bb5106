using System;

namespace WindowsFormsSoundControlLibrary
{
    /// <summary>
    /// Interface for sound wave with volume.
    /// </summary>
    public interface IWaveformPlayer : ISoundPlayer
    {
        /// <summary>
        /// Gets or sets playback position in seconds.
        /// </summary>
        double ChannelPosition { get; set; }

        /// <summary>
        /// 全体の秒数を取得する
        /// </summary>
        double ChannelLength { get; }

        /// <summary>
        /// Get sound waveform dat avialable for visualization.
        /// </summary>
        float[] WaveformData { get; }

        /// <summary>
        /// 選択開始位置
        /// </summary>
        TimeSpan SelectionBegin { get; set; }

        /// <summary>
        /// 選択終了位置
        /// </summary>
        TimeSpan SelectionEnd { get; set; }

        /// <summary>
        /// 表示する波形の開始位置
        /// </summary>
        TimeSpan StartTime { get; set; }

        /// <summary>
        /// 表示する波形の終了位置
        /// </summary>
        TimeSpan EndTime { get; set; }

        /// <summary>
        /// 表示モード
        /// </summary>
        int DispMode { get; set; }

        /// <summary>
        /// 表示する波形の種類
        /// </summary>
        int WaveMode { get; set; }

        /// <summary>
        /// 波形表示の場合の縦軸単位
        /// </summary>
        int VerticalScale { get; set; }

        /// <summary>
        /// 横軸の単位
        /// </summary>
        int HorizontalScale { get; set; }

        /// <summary>
        /// 全体の波形データ（スペクトログラム用）
        /// </summary>
        float[][] SpectrogramData { get; }

        /// <summary>
        /// サンプルレート
        /// </summary>
        double SampleRate { get; }

        /// <summary>
        /// チャンネル数
        /// </summary>
        int Channels { get; }

        /// <summary>
        /// 秒をサンプルに変換する
        /// </summary>
        /// <param name="second"></param>
        /// <returns></returns>
        int Second2Length(double second);

    }
}
