/*
 * Lobby deck contents: spells, monsters and specials as int-keyed card dictionaries, plus boss,
 * trait and possess textures.
 */
using System.Collections.Generic;
using UnityEngine;

public interface IDMLobbyDeckModel
{
	IDictionary<int, CDMCard> Spells
	{
		get;
	}

	IDictionary<int, CDMCard> Monsters
	{
		get;
	}

	IDictionary<int, CDMCard> Specials
	{
		get;
	}

	Texture2D BossTexture
	{
		get;
	}

	Texture2D TraitTexture
	{
		get;
	}

	Texture2D PossessTexture
	{
		get;
	}
}
