/*
 * Holds the game's version string as a compile-time constant.
 */
using System;

public class CGameBuildInfo : System.Object 
{
    public const string K_GAME_VERSION = "1.1.6567.0";
}
