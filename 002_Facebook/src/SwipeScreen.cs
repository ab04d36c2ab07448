/// <summary>
/// What the swipe carousel shows.
/// </summary>
public enum SwipeScreen
{
	CITY_SELECTION,
	AVATAR_SELECTION,
	ACHIEVEMENTS
}
