/*
 * Turns a PaletteType into a new palette object of the matching Palette class, creating a fresh
 * instance on every call.
 */
namespace Drarevex
{
    class ColorFactory
    {
        /// <summary>
        /// Holds only the palette from the latest call; each call replaces it, so callers get
        /// separate objects even when they share one factory.
        /// </summary>
        IPalette paltte;
        public IPalette GetGraphInstance(PaletteType paletteType)
        {
            switch (paletteType)
            {
                case PaletteType.Default:
                    this.paltte = new Palette();
                    break;
                case PaletteType.Sky:
                    this.paltte = new Palette2();
                    break;
                case PaletteType.Soft:
                    this.paltte = new Palette3();
                    break;
                case PaletteType.Classic:
                    this.paltte = new Palette4();
                    break;
                case PaletteType.Sky2:
                    this.paltte = new Palette5();
                    break;
                case PaletteType.Shadow:
                    this.paltte = new Palette6();
                    break;
                case PaletteType.Cool:
                    this.paltte = new Palette7();
                    break;
                case PaletteType.Bright:
                    this.paltte = new Palette8();
                    break;
                case PaletteType.Dark:
                    this.paltte = new Palette9();
                    break;
                case PaletteType.Green:
                    this.paltte = new Palette10();
                    break;
                case PaletteType.Lover:
                    this.paltte = new Palette11();
                    break;
                case PaletteType.Nature:
                    this.paltte = new Palette12();
                    break;
                // Any value not listed above gets the same Palette class as Default instead of an
                // error.
                default:
                    this.paltte = new Palette();
                    break;
            }

            return paltte;
        }
    }
}
