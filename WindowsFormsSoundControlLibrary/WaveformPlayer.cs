namespace WindowsFormsSoundControlLibrary
{
    /// <summary>
    /// 表示パターンの列挙
    /// </summary>
    public enum enDispMode
    {
        /// <summary>
        /// 左スピーカー
        /// </summary>
        LEFT = 1,

        /// <summary>
        /// 右スピーカー
        /// </summary>
        RIGHT = 2,

        /// <summary>
        /// 左右スピーカー
        /// </summary>
        ALL = 3
    }

    /// <summary>
    /// 波形の見え方の列挙
    /// </summary>
    public enum enWaveMode
    {
        /// <summary>
        /// 波形データ
        /// </summary>
        WAVE = 1,

        /// <summary>
        /// スペクトル
        /// </summary>
        SPECTROGRAM = 2
    }

    /// <summary>
    /// 縦軸の見せ方の列挙
    /// </summary>
    public enum enVerticalScale
    {
        /// <summary>
        /// 非表示
        /// </summary>
        NOVISIBLE = 0,

        /// <summary>
        /// 音量
        /// </summary>
        AMPLITUDE = 1,

        /// <summary>
        /// デシベル
        /// </summary>
        DECIBEL = 2,

        /// <summary>
        /// 周波数分布
        /// </summary>
        FREQUENCY = 3
    }

    /// <summary>
    /// 横軸の見せ方の列挙
    /// </summary>
    public enum enHorizontalScale
    {
        /// <summary>
        /// 非表示
        /// </summary>
        NOVISIBLE = 0,

        /// <summary>
        /// 時間
        /// </summary>
        TIME = 1,

        /// <summary>
        /// サンプル数
        /// </summary>
        SAMPLE = 2
    }
}
