/*
 * Four empty attribute classes with no members, usable only as markers.
 */
using System;

public class CriticalRPC : Attribute {}
public class CriticalDelegate : Attribute {}
public class SerializationIgnore : Attribute {}
public class DoSerialization : Attribute {}
