/// <summary>
/// What a home ranking row asks the player to do to find more friends, in place of a ranked player.
/// </summary>
public enum FriendLinkKind
{
	PhoneConfirm,
	Addressbook,
	Facebook,
	Cydazo,
	Invite,
	InfoMessage,
}
