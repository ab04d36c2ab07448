/*
 * Starts a client with no server: the splash shows first, the login screen follows after four
 * seconds, and Escape asks before exit while disabling the buttons behind it.
 */
using Xunit;

public class StartTests
{
	[Fact]
	public void SplashThenLoginScreenAndEscapeAsksBeforeExit()
	{
		using (Player player = new Player(null))
		{
			Assert.Contains("[TeenPatti/Splash/syrenix-production]", player.Screen);
			string login = player.Do("wait 4");
			Assert.Contains("Button (447,300,64,64) \"Guest Login\"", login);
			Assert.Contains("\"Facebook\"", login);
			Assert.Contains("\"Teen Patti\"", login);
			string exit = player.Do("key Escape");
			Assert.Contains("\"Are you sure you want to exit the game?\"", exit);
			Assert.Contains("\"Guest Login\" [TeenPatti/Login/GuestLogin] (disabled)", exit);
		}
	}
}
