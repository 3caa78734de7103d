/*
 * Works out the colour of a graph element. Both public GetGraphColor overloads finish in
 * GetGraphColor2, which darkens the colour for the Shadow or OutLine type and then replaces its
 * alpha with the Transparency argument. The overload that takes a palette fills in a colour only
 * when MainColor is Color.Empty, picking by ColorIndex from a 21-entry table or, past index 20,
 * from GetAutoColor.
 */
using System;
using System.Drawing;

namespace Drarevex
{
	/// <summary>
	/// Graph에서 그려질 그래픽 객체의 컬러를 관리하는 클래스.
	/// 컬러체계를 구성하고 파라메타를 지원함.
	/// </summary>
	public class ColorSystem
	{
		/// <summary>
		/// 색상 타입과 투명도를 적용한 색상을 가져옴.
		/// </summary>
		/// <returns></returns>
		public static Color GetGraphColor(GraphColorType colorType, Color MainColor, int Transparency)
		{
			//색상 설정
			Color SetColor = MainColor;
			// No palette lookup here: Color.Empty has zero channels, so it comes out as black with
			// the given alpha.
			SetColor = GetGraphColor2(colorType, SetColor, Transparency);

			return SetColor;
		}

		public static Color GetGraphColor(GraphColorType colorType, PaletteType paletteType, Color MainColor, int Transparency, int ColorIndex)
		{
			//색상 설정
			Color SetColor = MainColor;
			
			if(SetColor == Color.Empty)
			{
				// Slots 0 to 4 come from the chosen palette and slots 5 to 20 from a default
				// Palette, so only the first five colours change with paletteType.
				Color[] colors = new Color[21];

				ColorFactory factory = new ColorFactory();
				IPalette _palette = factory.GetGraphInstance(paletteType);

				colors.SetValue(_palette.DefaultColor1, 0);
				colors.SetValue(_palette.DefaultColor2, 1);
				colors.SetValue(_palette.DefaultColor3, 2);
				colors.SetValue(_palette.DefaultColor4, 3);
				colors.SetValue(_palette.DefaultColor5, 4);
			
				Palette _defaultP = new Palette();
			
				colors.SetValue(_defaultP.DefaultColor6, 5);
				colors.SetValue(_defaultP.DefaultColor7, 6);
				colors.SetValue(_defaultP.DefaultColor8, 7);
				colors.SetValue(_defaultP.DefaultColor9, 8);
				colors.SetValue(_defaultP.DefaultColor10, 9);
				colors.SetValue(_defaultP.DefaultColor11, 10);
				colors.SetValue(_defaultP.DefaultColor12, 11);
				colors.SetValue(_defaultP.DefaultColor13, 12);
				colors.SetValue(_defaultP.DefaultColor14, 13);
				colors.SetValue(_defaultP.DefaultColor15, 14);
				colors.SetValue(_defaultP.DefaultColor16, 15);
				colors.SetValue(_defaultP.DefaultColor17, 16);
				colors.SetValue(_defaultP.DefaultColor18, 17);
				colors.SetValue(_defaultP.DefaultColor19, 18);
				colors.SetValue(_defaultP.DefaultColor20, 19);
				colors.SetValue(_defaultP.DefaultColor21, 20);
			
				// A negative ColorIndex also passes this test and throws IndexOutOfRangeException
				// on the array read.
				if(ColorIndex <= 20)
				{
					SetColor = (Color)colors[ColorIndex];
				}
				else
				{
					// Generated colours are seeded with the index, so the same index always gives
					// the same colour.
					SetColor = GetAutoColor(ColorIndex);
				}
			}
			
			SetColor = GetGraphColor2(colorType, SetColor, Transparency);

			return SetColor;
		}

		/// <summary>
		/// ColorIndex에 따른 색상 자동 결정
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		private static Color GetAutoColor(int index)
		{
			Color _c = Color.Empty;
			Random rnd = new Random(index);
			Random rnd2 = new Random();
			Random rnd3 = new Random();

			int R = 0;
			int G = 0;
			int B = 0;

			// index % 4 picks one of four channel ranges; for example index 21 gives 21 % 4 = 1,
			// so R falls in 122–253, G in 108–225 and B in 1–2, since Next excludes its upper
			// bound.
			if(index % 4 == 0)
			{
				R = rnd.Next(150,255);
				G = rnd.Next(30,50);
				B = rnd.Next(1,5);
			}
			else if(index % 4 == 1)
			{
				R = rnd.Next(122,254);
				G = rnd.Next(108,226);
				B = rnd.Next(1,3);
			}
			else if(index % 4 == 2)
			{
				R = rnd.Next(55,157);
				G = rnd.Next(105,255);
				B = rnd.Next(1,3);
			}
			else if(index % 4 == 3)
			{
				R = rnd.Next(1,9);
				G = rnd.Next(45,115);
				B = rnd.Next(100,255);
			}

			_c = Color.FromArgb(R,G,B);

			return _c;
		}

		private static Color GetGraphColor2(GraphColorType colorType, Color MainColor, int Transparency)
		{
			//색상 설정
			Color SetColor = MainColor;
			// The input alpha is carried through the darkening but then replaced by Transparency,
			// so it never reaches the result.
			int a = SetColor.A;
			int r = SetColor.R;
			int g = SetColor.G;
			int b = SetColor.B;
			
			//Conditional Format
			switch(colorType)
			{
				case GraphColorType.Default:
					break;
				case GraphColorType.Shadow:
					// Shadow keeps about 67% of each channel, truncated: a red of 200 gives 200 -
					// 66 = 134.
					r = (int)(r - (r * 0.33));
					g = (int)(g - (g * 0.33));
					b = (int)(b - (b * 0.33));

					SetColor = Color.FromArgb(a, r, g, b);

					break;
				case GraphColorType.OutLine:
					// OutLine keeps about 45%: a red of 200 gives 200 - 110 = 90.
					r = (int)(r - (r * 0.55));
					g = (int)(g - (g * 0.55));
					b = (int)(b - (b * 0.55));

					SetColor = Color.FromArgb(a, r, g, b);

					break;
			}

			// Color.FromArgb throws ArgumentException when Transparency is outside 0–255.
			SetColor = Color.FromArgb(Transparency, SetColor);

			return SetColor;
		}
	}

}
