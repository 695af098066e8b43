/*
 * A plain profile record whose name, input, gold, stars and bot flag are set in the constructor.
 * Its two methods return the stored input and name.
 */
using UnityEngine;

public class CFakeProfile : IBasicProfileStats
{
	public CFakeProfile(string name, IInput input, int gold, int stars, bool isBot)
	{
		Input = input;
		Name = name;
		Stars = stars;
		Gold = gold;
		IsBot = isBot;
	}
	
	public IInput GetRelatedInput()
	{
		return Input;
	}
	
	public string ProfileName()
	{
		return Name;
	}
	
	public string Name{get;set;}
	public IInput Input{get;set;}
	public int Gold{get;set;}
	public int Stars{get;set;}
	public bool IsBot{get;set;}
}
