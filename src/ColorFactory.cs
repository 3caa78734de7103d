/*
 * Maps a PaletteType value to a new palette object and returns it; each call constructs a fresh
 * instance, so callers never share one through this factory.
 */
namespace Drarevex
{
    internal class ColorFactory
    {
        /// <summary>
        /// Holds only the palette built by the latest call; every call overwrites it before
        /// returning, so it carries no state that affects the next result.
        /// </summary>
        private IPalette paltte;

        public IPalette GetGraphInstance(PaletteType paletteType)
        {
            switch (paletteType)
            {
                case PaletteType.Default:
                    paltte = new Palette();
                    break;
                case PaletteType.Sky:
                    paltte = new Palette2();
                    break;
                case PaletteType.Soft:
                    paltte = new Palette3();
                    break;
                case PaletteType.Classic:
                    paltte = new Palette4();
                    break;
                case PaletteType.Sky2:
                    paltte = new Palette5();
                    break;
                case PaletteType.Shadow:
                    paltte = new Palette6();
                    break;
                case PaletteType.Cool:
                    paltte = new Palette7();
                    break;
                case PaletteType.Bright:
                    paltte = new Palette8();
                    break;
                case PaletteType.Dark:
                    paltte = new Palette9();
                    break;
                case PaletteType.Green:
                    paltte = new Palette10();
                    break;
                case PaletteType.Lover:
                    paltte = new Palette11();
                    break;
                case PaletteType.Nature:
                    paltte = new Palette12();
                    break;
                // Any value not listed above falls back to the same Palette used for Default, so
                // this method never returns null.
                default:
                    paltte = new Palette();
                    break;
            }

            return paltte;
        }
    }
}
