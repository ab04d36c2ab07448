using Xunit;

public class SocialTests
{
	[Fact]
	public void AProfileAtTheTableSendsABuddyRequestThatTheOtherAccepts()
	{
		using (ServerProcess server = new ServerProcess())
		using (Player asha = Players.Seated(server, "Asha", TableTests.Bottom, true))
		using (Player ravi = Players.Seated(server, "Ravi", TableTests.TopRight, true))
		{
			string profile = asha.Do("click 720 220");
			Assert.Contains("\"Player Profile\"", profile);
			Assert.Contains("\"Ravi\"", profile);
			asha.Do("click 518 221");
			Assert.Contains("\"wants to add you as a buddy\"", ravi.WaitFor("wants to add you as a buddy"));
			ravi.Do("click 524 236");
			Assert.Contains("\"is now your buddy\"", asha.WaitFor("is now your buddy"));
			asha.Do("click 479 236\nclick 720 220");
			Assert.DoesNotContain("\"Add Buddy\"", asha.Screen);
		}
	}
}
