// Stand-in for the ArabicSupport library's ArabicFixer: each Arabic letter takes its joined form from
// Unicode's Arabic Presentation Forms-B, and the text is ordered for left-to-right display.
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace ArabicSupport
{
	public static class ArabicFixer
	{
		// How many forms (isolated, final, initial, medial) each letter from U+0621 to U+064A has in Forms-B, in its order.
		private const string Oblici = "122224242444442222444444440000004444444224";

		private const char Lam = '\u0644';

		private const string Alefi = "\u0622\u0623\u0625\u0627";

		private static int BrojOblika(char c) => c >= '\u0621' && c <= '\u064A' ? ArabicFixer.Oblici[c - '\u0621'] - '0' : 0;

		private static bool SpajaSeNapred(char c) => ArabicFixer.BrojOblika(c) == 4 || c == '\u0640';

		private static bool SpajaSeNazad(char c) => ArabicFixer.BrojOblika(c) >= 2 || c == '\u0640';

		public static string Fix(string text)
		{
			StringBuilder oblikovan = new StringBuilder();
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				int oblika = ArabicFixer.BrojOblika(c);
				bool prethodni = i > 0 && ArabicFixer.SpajaSeNapred(text[i - 1]);
				bool sledeci = i + 1 < text.Length && ArabicFixer.SpajaSeNazad(text[i + 1]);
				int alef = i + 1 < text.Length ? ArabicFixer.Alefi.IndexOf(text[i + 1]) : -1;
				if (c == ArabicFixer.Lam && alef >= 0)
				{
					oblikovan.Append((char)(0xFEF5 + 2 * alef + (prethodni ? 1 : 0)));
					i++;
				}
				else if (oblika == 0)
				{
					oblikovan.Append(c);
				}
				else
				{
					int pocetak = 0xFE80 + ArabicFixer.Oblici.Take(c - '\u0621').Sum(o => o - '0');
					int oblik = (oblika >= 2 && prethodni ? 1 : 0) + (oblika == 4 && sledeci ? 2 : 0);
					oblikovan.Append((char)(pocetak + oblik));
				}
			}
			return string.Concat(Regex.Matches(oblikovan.ToString(), @"[\dA-Za-z]+|.", RegexOptions.Singleline).Select(m => m.Value).Reverse());
		}
	}
}
