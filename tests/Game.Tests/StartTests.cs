using Xunit;

public class StartTests
{
	[Fact]
	public void SplashThenLoginScreenAndEscapeAsksBeforeExit()
	{
		string output = HostRun.Run("wait 4\nkey Escape\n");
		string[] screens = output.Split("-- ");
		Assert.Contains("[TeenPatti/Splash/syrenix-production]", screens[0]);
		Assert.Contains("Button (447,300,64,64) \"Guest Login\"", screens[1]);
		Assert.Contains("\"Facebook\"", screens[1]);
		Assert.Contains("\"Teen Patti\"", screens[1]);
		Assert.Contains("\"Are you sure you want to exit the game?\"", screens[2]);
		Assert.Contains("\"Guest Login\" [TeenPatti/Login/GuestLogin] (disabled)", screens[2]);
	}
}
