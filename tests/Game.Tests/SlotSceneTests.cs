/*
 * Loads the slot machine scene offline, with no server address, and inspects the renderer lines in
 * the screen dump. For both known themes, the checked renderers use England assets; for an unknown
 * theme, every renderer has an empty list. A strip's texture offset changes over time, and a
 * sprite animation disappears once played.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class SlotSceneTests
{
	/// <summary>
	/// Keeps only renderer lines under the SlotMachine hierarchy, which leaves out the
	/// AnimatedStrip renderer.
	/// </summary>
	static string[] Renderers(string screen) { return screen.Split('\n').Where(l => l.StartsWith("Renderer SlotMachine/")).ToArray(); }

	[Fact]
	public void EachThemeGivesEveryRendererItsEnglandAssetAndAnUnknownOneNothing()
	{
		using (Player player = new Player(null))
		{
			string unknown = player.Do("slot SlotMachine_unknown");
			// 3 + 5 * (3 + 18) gives 108 renderers, and for the unknown theme every one ends with
			// an empty asset list.
			Assert.Equal(3 + 5 * (3 + 18), Renderers(unknown).Length);
			Assert.All(Renderers(unknown), r => Assert.EndsWith("[]", r));
			foreach (string theme in new[] { "SlotMachine_england", "SlotMachine_france" })
			{
				string[] loaded = Renderers(player.Do("slot " + theme));
				Assert.Contains("Renderer SlotMachine/FBX_SLOT_MACHINE/BG [England/Background/BG]", loaded);
				Assert.Contains("Renderer SlotMachine/FBX_SLOT_MACHINE/Board [England/Background/MainBG]", loaded);
				Assert.Contains("Renderer SlotMachine/FBX_SLOT_MACHINE/Spinner04/box9 [England/Icon/12]", loaded);
				string[] strip = loaded.Where(r => r.Contains("/Sp_tex_")).ToArray();
				// Of the loaded renderers, 90 are strip textures, and each draws one of the icons
				// numbered 0 to 11.
				Assert.Equal(90, strip.Length);
				Assert.All(strip, r => Assert.InRange(int.Parse(Regex.Match(r, @"England/Icon/(\d+)\]").Groups[1].Value), 0, 11));
			}
		}
	}

	[Fact]
	public void TheStripAnimatesItsOffsetAndTheGuiSpriteDrawsUntilItsLastFrame()
	{
		using (Player player = new Player(null))
		{
			string first = player.Do("slot SlotMachine_england").Split('\n').First(l => l.StartsWith("Renderer AnimatedStrip"));
			Assert.Contains("scale (0.25, 1)", first);
			string[] later = Enumerable.Range(0, 4).Select(i => player.Do("wait 0.1").Split('\n').First(l => l.StartsWith("Renderer AnimatedStrip"))).ToArray();
			// Across five samples 0.1 s apart, at least one strip line must differ, which shows
			// that the offset is moving.
			Assert.True(later.Concat(new[] { first }).Distinct().Count() > 1);
			Assert.DoesNotContain("[Animation/sprite]", player.Screen);
		}
		using (Player player = new Player(null))
		{
			player.Do("slot SlotMachine_england");
			// The sprite is drawn only after the animate command and is gone within two seconds.
			Assert.Contains("[Animation/sprite]", player.Do("animate"));
			Assert.DoesNotContain("[Animation/sprite]", player.Do("wait 2"));
		}
	}
}
