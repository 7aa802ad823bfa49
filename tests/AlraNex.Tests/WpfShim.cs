// テスト専用: Galberio.cs が使う WPF の型 (SolidColorBrush, Color, Colors) だけの代わり。Linux には WPF が無い。
namespace System.Windows.Media
{
    /// <summary>
    /// Four public byte fields with no methods, enough for Galberio.cs to compile without WPF.
    /// </summary>
    public struct Color
    {
        public byte A, R, G, B;
    }

    public static class Colors
    {
        /// <summary>
        /// Each property builds a new value on every call. The ARGB bytes equal WPF's named
        /// colours.
        /// </summary>
        public static Color PaleTurquoise => new Color { A = 255, R = 175, G = 238, B = 238 };
        public static Color Khaki => new Color { A = 255, R = 240, G = 230, B = 140 };
        public static Color LightGreen => new Color { A = 255, R = 144, G = 238, B = 144 };
        public static Color Plum => new Color { A = 255, R = 221, G = 160, B = 221 };
        public static Color Lavender => new Color { A = 255, R = 230, G = 230, B = 250 };
    }

    /// <summary>
    /// Unlike WPF's SolidColorBrush, Color has no setter here, so a brush keeps the colour it was
    /// built with.
    /// </summary>
    public class SolidColorBrush
    {
        public SolidColorBrush(Color color) { Color = color; }

        public Color Color { get; }
    }
}
