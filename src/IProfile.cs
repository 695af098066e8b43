using System;
using System.Collections.Generic;

/// <summary>
/// Describes the Profile, it's behaviours and changes.
/// </summary>
public interface IProfile : IBasicProfileStats
{
	/// <summary>
	/// Raised when profile data changes, so listeners can refresh.
	/// </summary>
	event Action ProfileChanged;

	bool SeenStarsTutorial
	{
		get;
		set;
	}

	/// <summary>
	/// Hides the read-only Gold from IBasicProfileStats and adds a setter.
	/// </summary>
	int Gold
	{
		get;
		set;
	}

	/// <summary>
	/// Return a String that serve as a unique Identifier for the Profile
	/// </summary>
	/// <returns>Unique Identifier</returns>
	string GetGUID();

	/// <summary>
	/// Guest profiles differ from stored ones.
	/// </summary>
	bool IsGuest();

	/// <summary>
	/// Set the related <see cref="IInput"/> device.
	/// </summary>
	/// <param name="p_input">Input</param>
	void SetRelatedInput(IInput input);

	CDMDeckInfo DMDeck
	{
		get;
		set;
	}

	CDMDeckInfo PreferredDeck
	{
		get;
		set;
	}

	/// <summary>
	/// The DM item lists can be filtered by a runtime Type.
	/// </summary>
	List<IItemDescription> GetAllItems();

	List<CDMItemDescription> GetAllDMItems();

	List<CDMItemDescription> GetAllDMItemsOfType(Type p_type);

	List<IItemDescription> GetItems(ECharacterClass charClass, EEquipmentType equiptType);

	/// <summary>
	/// Returns true if the profile has the related item.
	/// </summary>
	bool HasItem(IItemDescription item);

	/// <summary>
	/// Gives a item to the profile.
	/// </summary>
	/// <returns><c>true</c>, if profile has the item, <c>false</c> otherwise.</returns>
	/// <param name="item">Item.</param>
	bool GiveItem(IItemDescription item);

	/// <summary>
	/// Gives  a list of items to the profile.
	/// </summary>
	/// <returns><c>true</c>, if profile has the item, <c>false</c> otherwise.</returns>
	/// <param name="item">List.</param>
	void GiveItem(IList<IItemDescription> itemList);

	/// <summary>
	/// Removes a item from the profile.
	/// </summary>
	/// <returns><c>true</c>, if item was removed, <c>false</c> otherwise.</returns>
	/// <param name="item">Item.</param>
	bool RemoveItem(IItemDescription item);

	/// <summary>
	/// Removes  a list of items from the profile.
	/// </summary>
	/// <returns><c>true</c>, if item was removed, <c>false</c> otherwise.</returns>
	/// <param name="item">List.</param>
	void RemoveItem(IList<IItemDescription> itemList);

	/// <summary>
	/// Evil points can be read and set.
	/// </summary>
	int EvilPoints
	{
		get;
		set;
	}

	CProfileLoadoutCollection LoadoutColection(CCharacterSubClass subClass);

	/// <summary>
	/// Help groups are tracked by string id; the count of those left can be queried.
	/// </summary>
	bool ToCompleteHelpGroup(string id);

	void AddCompletedHelpGroup(string id);

	int NumberOfHelpGroupsLeft();

	/// <summary>
	/// Remembers the last weapon type used for each character class.
	/// </summary>
	Dictionary<ECharacterClass, EWeaponTypes> LastWeaponSetted
	{
		get;
		set;
	}

	void EquipOnCurrentLoadout(CItemDescription item);

	CProfileStatistics Statistics
	{
		get;
		set;
	}

	/// <summary>
	/// Checks the remembered last weapons against what the profile owns.
	/// </summary>
	void ValidadeLastWeapons();

	bool HasSubClass(EWeaponTypes wt);

	void BuySubClass(CCharacterSubClass subClass);

	/// <summary>
	/// The version goes with the serialized form, so loaders can tell layouts apart.
	/// </summary>
	int GetVersion();

	string Serialized();

	/// <summary>
	/// Brings stored data back into valid ranges.
	/// </summary>
	void Sanitize();
}
