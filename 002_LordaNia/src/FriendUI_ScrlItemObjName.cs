/// <summary>
/// String constants, each equal to its identifier, in one flat list. LabelCustom appears only once
/// even though the list holds several buttons, because C# allows each identifier only once per
/// class.
/// </summary>
public static class FriendUI_ScrlItemObjName
{
	public const string PlayerNameLabel = "PlayerNameLabel";	// PlayerNameLabel
	public const string Sprite = "Sprite";	// Sprite
	public const string PlayerLvLabel = "PlayerLvLabel";	// PlayerLvLabel
	public const string Lv = "Lv";	// Lv
	public const string PlayerLastLoginLabel = "PlayerLastLoginLabel";	// PlayerLastLoginLabel
	public const string FriendRequest = "FriendRequest";	// FriendRequest
	public const string RequestBtn = "RequestBtn";	// RequestBtn
	public const string LabelCustom = "LabelCustom";	// LabelCustom
	public const string RequestRejectBtn = "RequestRejectBtn";	// RequestRejectBtn
	public const string FriendSerch = "FriendSerch";	// FriendSerch
	public const string FriendList = "FriendList";	// FriendList
	public const string FavoriteBtn = "FavoriteBtn";	// FavoriteBtn
	public const string DeleteBtn = "DeleteBtn";	// DeleteBtn
	public const string Favorite = "Favorite";	// Favorite
	/// <summary>
	/// Although named CharaIcon, the eleven names after it match CharaIconSmallObjName in order,
	/// including Check and Text2, rather than the eight of CharaIconObjName.
	/// </summary>
	public const string CharaIcon = "CharaIcon";	// CharaIcon
	public const string Frame = "Frame";	// Frame
	public const string Check = "Check";	// Check
	public const string New = "New";	// New
	public const string Text = "Text";	// Text
	public const string Lock = "Lock";	// Lock
	public const string Text2 = "Text2";	// Text2
	public const string Bg = "Bg";	// Bg
	public const string Rare = "Rare";	// Rare
	public const string Rare2 = "Rare2";	// Rare2
	public const string Equip = "Equip";	// Equip
	public const string RareStar = "RareStar";	// RareStar
}
