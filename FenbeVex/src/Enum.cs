using System;

namespace FenbeVex
{
    /// <summary>
    /// 各種列挙型を定義したクラスです。
    /// </summary>
    public class Enum
    {
        /// <summary>
        /// チャートの種類を表します。
        /// </summary>
        public enum ChartType
        {
            /// <summary>系列チャート</summary>
            Series,

            /// <summary>散布図</summary>
            Scatter,

            /// <summary>ヒストグラム</summary>
            Histogram,

            /// <summary>ローソク足チャート（OHLCバー）</summary>
            OHLC,

            /// <summary>ローソク足チャート（キャンドルスティック）</summary>
            CandleStick,
        }

        /// <summary>
        /// 処理の種類を表します。
        /// </summary>
        public enum ProcedureType
        {
            /// <summary>行の追加</summary>
            Append,

            /// <summary>演算</summary>
            Calc,

            /// <summary>プロシージャの呼び出し</summary>
            Call,

            /// <summary>テーブルのクリア</summary>
            Clear,

            /// <summary>繰り返しの終了</summary>
            LoopEnd,

            /// <summary>繰り返しの開始</summary>
            LoopStart,

            /// <summary>テーブルの貼り付け</summary>
            Paste,

            /// <summary>画面更新停止</summary>
            ScreenOff,

            /// <summary>画面更新再開</summary>
            ScreenOn,

            /// <summary>並び替え</summary>
            Sort,
        }

        /// <summary>
        /// 系列の種類を表します。
        /// </summary>
        public enum SeriesType
        {
            /// <summary>折れ線</summary>
            Line,

            /// <summary>棒グラフ</summary>
            Bar,

            /// <summary>点</summary>
            Point,

            /// <summary>指定なし</summary>
            None,
        }
    }
}
