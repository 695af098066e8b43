/// <summary>
/// Item record with id, equipment type, gold cost, initial flag and bundle.
/// </summary>
public interface IItemDescription
{
	string Id
	{
		get;
		set;
	}

	EEquipmentType Type
	{
		get;
	}

	int GoldCost
	{
		get;
		set;
	}

	bool Initial
	{
		get;
		set;
	}

	IItemBundle Bundle
	{
		get;
	}
}
