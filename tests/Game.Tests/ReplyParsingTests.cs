/*
 * Checks that a join-table invitation reply, parsed by MiniJSON into nested dictionaries, is
 * turned by JoinTableInvite.fromJson into typed table, inviter and seat fields, including a JSON
 * null owner.
 */
using System.Collections.Generic;
using Xunit;

public class ReplyParsingTests
{
	[Fact]
	public void InvitationToJoinTableIsReadThroughMiniJsonTypes()
	{
		string reply = "{\"table\":{\"tableId\":7,\"tableName\":\"Jaipur\",\"bigBlind\":200,\"minBuyIn\":4000,\"isSitNgo\":false,"
			+ "\"speed\":\"fast\",\"ownerId\":null},\"userWhoInvited\":{\"userId\":\"u1\",\"name\":\"Asha\",\"seatNo\":2,"
			+ "\"chipsInhand\":123456789012,\"hand\":[\"Ah\",\"Tc\"]},\"seatNumberInvitedOn\":4}";
		// The `as` cast gives null when the top-level JSON value is not an object, and fromJson
		// then receives that null.
		JoinTableInvite invite = JoinTableInvite.fromJson(MiniJSON.Json.Deserialize(reply) as Dictionary<string, object>);
		Assert.Equal(7, invite.table.tableId);
		Assert.Equal("Jaipur", invite.table.tableName);
		Assert.Equal(4000L, invite.table.minBuyIn);
		Assert.Equal("fast", invite.table.speed);
		Assert.Null(invite.table.ownerId);
		Assert.Equal("Asha", invite.userWhoInvited.name);
		Assert.Equal(2, invite.userWhoInvited.seatNo);
		Assert.Equal(4, invite.seatNumberInvitedOn);
	}
}
