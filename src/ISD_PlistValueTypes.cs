/*
 * Six plist value kinds, numbered from String at 0 to Dictionary at 5.
 */
using System;

public enum ISD_PlistValueTypes
{
	String = 0,
	Integer = 1,
	Float = 2,
	Boolean = 3,
	Array = 4,
	Dictionary = 5,
}
